namespace PES_2018_Mod_Manager
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.listMods = new System.Windows.Forms.ListView();
            this.iconMods = new System.Windows.Forms.ImageList(this.components);
            this.lblExit = new System.Windows.Forms.Label();
            this.lblMinimize = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblMaximize = new System.Windows.Forms.Label();
            this.lblItemsInfo = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelBottom = new System.Windows.Forms.Panel();
            this.contextItemMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.checkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.changeIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ballToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bootsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.netToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scoreboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stadiumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setPriorityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBtns = new System.Windows.Forms.Panel();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.lblNoCpk = new System.Windows.Forms.Label();
            this.pictureMES = new System.Windows.Forms.PictureBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnQuickLoad = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.pictureHeader = new System.Windows.Forms.PictureBox();
            this.panelTop.SuspendLayout();
            this.contextItemMenu.SuspendLayout();
            this.panelBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureMES)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // listMods
            // 
            this.listMods.AllowDrop = true;
            this.listMods.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listMods.CheckBoxes = true;
            this.listMods.LargeImageList = this.iconMods;
            this.listMods.Location = new System.Drawing.Point(0, 55);
            this.listMods.Name = "listMods";
            this.listMods.Size = new System.Drawing.Size(813, 542);
            this.listMods.TabIndex = 0;
            this.listMods.UseCompatibleStateImageBehavior = false;
            this.listMods.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listMods_ItemChecked);
            this.listMods.DragDrop += new System.Windows.Forms.DragEventHandler(this.listMods_DragDrop);
            this.listMods.DragEnter += new System.Windows.Forms.DragEventHandler(this.listMods_DragEnter);
            this.listMods.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listMods_MouseClick);
            // 
            // iconMods
            // 
            this.iconMods.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconMods.ImageStream")));
            this.iconMods.TransparentColor = System.Drawing.Color.Transparent;
            this.iconMods.Images.SetKeyName(0, "cpk_icon.png");
            this.iconMods.Images.SetKeyName(1, "balls_icon.png");
            this.iconMods.Images.SetKeyName(2, "boots_icon.png");
            this.iconMods.Images.SetKeyName(3, "faces_icon.png");
            this.iconMods.Images.SetKeyName(4, "fonts_icon.png");
            this.iconMods.Images.SetKeyName(5, "kits_icon.png");
            this.iconMods.Images.SetKeyName(6, "menu_icon.png");
            this.iconMods.Images.SetKeyName(7, "nets_icon.png");
            this.iconMods.Images.SetKeyName(8, "scoreboard_icon.png");
            this.iconMods.Images.SetKeyName(9, "stadium_icon.png");
            this.iconMods.Images.SetKeyName(10, "startscreen_icon.png");
            this.iconMods.Images.SetKeyName(11, "turfs_icon.png");
            // 
            // lblExit
            // 
            this.lblExit.AutoSize = true;
            this.lblExit.BackColor = System.Drawing.Color.FromArgb(0, 141, 185);
            this.lblExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExit.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblExit.ForeColor = System.Drawing.Color.White;
            this.lblExit.Location = new System.Drawing.Point(184, 9);
            this.lblExit.Name = "lblExit";
            this.lblExit.Size = new System.Drawing.Size(15, 15);
            this.lblExit.TabIndex = 4;
            this.lblExit.Text = "X";
            this.toolTip.SetToolTip(this.lblExit, "Exit");
            this.lblExit.Click += new System.EventHandler(this.lblExit_Click);
            // 
            // lblMinimize
            // 
            this.lblMinimize.AutoSize = true;
            this.lblMinimize.BackColor = System.Drawing.Color.FromArgb(0, 141, 185);
            this.lblMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMinimize.Font = new System.Drawing.Font("Segoe UI Black", 11F, System.Drawing.FontStyle.Bold);
            this.lblMinimize.ForeColor = System.Drawing.Color.White;
            this.lblMinimize.Location = new System.Drawing.Point(147, 4);
            this.lblMinimize.Name = "lblMinimize";
            this.lblMinimize.Size = new System.Drawing.Size(15, 20);
            this.lblMinimize.TabIndex = 5;
            this.lblMinimize.Text = "_";
            this.toolTip.SetToolTip(this.lblMinimize, "Minimize");
            this.lblMinimize.Click += new System.EventHandler(this.lblMinimize_Click);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(0, 141, 185);
            this.panelTop.Controls.Add(this.lblMaximize);
            this.panelTop.Controls.Add(this.lblExit);
            this.panelTop.Controls.Add(this.lblMinimize);
            this.panelTop.ForeColor = System.Drawing.Color.FromArgb(0, 141, 185);
            this.panelTop.Location = new System.Drawing.Point(812, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(212, 54);
            this.panelTop.TabIndex = 6;
            // 
            // lblMaximize
            // 
            this.lblMaximize.AutoSize = true;
            this.lblMaximize.BackColor = System.Drawing.Color.FromArgb(0, 141, 185);
            this.lblMaximize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMaximize.Font = new System.Drawing.Font("Segoe UI Black", 10F, System.Drawing.FontStyle.Bold);
            this.lblMaximize.ForeColor = System.Drawing.Color.White;
            this.lblMaximize.Location = new System.Drawing.Point(162, 7);
            this.lblMaximize.Name = "lblMaximize";
            this.lblMaximize.Size = new System.Drawing.Size(22, 19);
            this.lblMaximize.TabIndex = 6;
            this.lblMaximize.Text = "⬜";
            this.toolTip.SetToolTip(this.lblMaximize, "Maximize");
            this.lblMaximize.Click += new System.EventHandler(this.lblMaximize_Click);
            // 
            // lblItemsInfo
            // 
            this.lblItemsInfo.AutoSize = true;
            this.lblItemsInfo.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.lblItemsInfo.ForeColor = System.Drawing.Color.White;
            this.lblItemsInfo.Location = new System.Drawing.Point(8, 603);
            this.lblItemsInfo.Name = "lblItemsInfo";
            this.lblItemsInfo.Size = new System.Drawing.Size(142, 13);
            this.lblItemsInfo.TabIndex = 7;
            this.lblItemsInfo.Text = "Selected: 0; Total size: 0MB";
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(0, 141, 185);
            this.panelBottom.Cursor = System.Windows.Forms.Cursors.Help;
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 543);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(212, 29);
            this.panelBottom.TabIndex = 10;
            this.toolTip.SetToolTip(this.panelBottom, "What is this?");
            this.panelBottom.DoubleClick += new System.EventHandler(this.panelBottom_DoubleClick);
            // 
            // contextItemMenu
            // 
            this.contextItemMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkToolStripMenuItem,
            this.checkAllToolStripMenuItem,
            this.toolStripSeparator2,
            this.changeIconToolStripMenuItem,
            this.setPriorityToolStripMenuItem});
            this.contextItemMenu.Name = "contextItemMenu";
            this.contextItemMenu.Size = new System.Drawing.Size(142, 98);
            // 
            // checkToolStripMenuItem
            // 
            this.checkToolStripMenuItem.Name = "checkToolStripMenuItem";
            this.checkToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.checkToolStripMenuItem.Text = "Check";
            this.checkToolStripMenuItem.Click += new System.EventHandler(this.checkToolStripMenuItem_Click);
            // 
            // checkAllToolStripMenuItem
            // 
            this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
            this.checkAllToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.checkAllToolStripMenuItem.Text = "Check All";
            this.checkAllToolStripMenuItem.Click += new System.EventHandler(this.checkAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(138, 6);
            // 
            // changeIconToolStripMenuItem
            // 
            this.changeIconToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ballToolStripMenuItem,
            this.bootsToolStripMenuItem,
            this.faceToolStripMenuItem,
            this.fontsToolStripMenuItem,
            this.kitToolStripMenuItem,
            this.menuToolStripMenuItem,
            this.netToolStripMenuItem,
            this.scoreboardToolStripMenuItem,
            this.stadiumToolStripMenuItem,
            this.startScreenToolStripMenuItem,
            this.turfToolStripMenuItem,
            this.toolStripSeparator1,
            this.defaultToolStripMenuItem});
            this.changeIconToolStripMenuItem.Name = "changeIconToolStripMenuItem";
            this.changeIconToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.changeIconToolStripMenuItem.Text = "Change icon";
            // 
            // ballToolStripMenuItem
            // 
            this.ballToolStripMenuItem.Name = "ballToolStripMenuItem";
            this.ballToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.ballToolStripMenuItem.Text = "Ball";
            this.ballToolStripMenuItem.Click += new System.EventHandler(this.ballToolStripMenuItem_Click);
            // 
            // bootsToolStripMenuItem
            // 
            this.bootsToolStripMenuItem.Name = "bootsToolStripMenuItem";
            this.bootsToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.bootsToolStripMenuItem.Text = "Boots";
            this.bootsToolStripMenuItem.Click += new System.EventHandler(this.bootsToolStripMenuItem_Click);
            // 
            // faceToolStripMenuItem
            // 
            this.faceToolStripMenuItem.Name = "faceToolStripMenuItem";
            this.faceToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.faceToolStripMenuItem.Text = "Face";
            this.faceToolStripMenuItem.Click += new System.EventHandler(this.faceToolStripMenuItem_Click);
            // 
            // fontsToolStripMenuItem
            // 
            this.fontsToolStripMenuItem.Name = "fontsToolStripMenuItem";
            this.fontsToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.fontsToolStripMenuItem.Text = "Fonts";
            this.fontsToolStripMenuItem.Click += new System.EventHandler(this.fontsToolStripMenuItem_Click);
            // 
            // kitToolStripMenuItem
            // 
            this.kitToolStripMenuItem.Name = "kitToolStripMenuItem";
            this.kitToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.kitToolStripMenuItem.Text = "Kit";
            this.kitToolStripMenuItem.Click += new System.EventHandler(this.kitToolStripMenuItem_Click);
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.menuToolStripMenuItem.Text = "Menu";
            this.menuToolStripMenuItem.Click += new System.EventHandler(this.menuToolStripMenuItem_Click);
            // 
            // netToolStripMenuItem
            // 
            this.netToolStripMenuItem.Name = "netToolStripMenuItem";
            this.netToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.netToolStripMenuItem.Text = "Net";
            this.netToolStripMenuItem.Click += new System.EventHandler(this.netToolStripMenuItem_Click);
            // 
            // scoreboardToolStripMenuItem
            // 
            this.scoreboardToolStripMenuItem.Name = "scoreboardToolStripMenuItem";
            this.scoreboardToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.scoreboardToolStripMenuItem.Text = "Scoreboard";
            this.scoreboardToolStripMenuItem.Click += new System.EventHandler(this.scoreboardToolStripMenuItem_Click);
            // 
            // stadiumToolStripMenuItem
            // 
            this.stadiumToolStripMenuItem.Name = "stadiumToolStripMenuItem";
            this.stadiumToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.stadiumToolStripMenuItem.Text = "Stadium";
            this.stadiumToolStripMenuItem.Click += new System.EventHandler(this.stadiumToolStripMenuItem_Click);
            // 
            // startScreenToolStripMenuItem
            // 
            this.startScreenToolStripMenuItem.Name = "startScreenToolStripMenuItem";
            this.startScreenToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.startScreenToolStripMenuItem.Text = "Start Screen";
            this.startScreenToolStripMenuItem.Click += new System.EventHandler(this.startScreenToolStripMenuItem_Click);
            // 
            // turfToolStripMenuItem
            // 
            this.turfToolStripMenuItem.Name = "turfToolStripMenuItem";
            this.turfToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.turfToolStripMenuItem.Text = "Turf";
            this.turfToolStripMenuItem.Click += new System.EventHandler(this.turfToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.defaultToolStripMenuItem.Text = "Default";
            this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
            // 
            // setPriorityToolStripMenuItem
            // 
            this.setPriorityToolStripMenuItem.Name = "setPriorityToolStripMenuItem";
            this.setPriorityToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.setPriorityToolStripMenuItem.Text = "Set priority";
            // 
            // panelBtns
            // 
            this.panelBtns.BackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.panelBtns.Controls.Add(this.btnAdd);
            this.panelBtns.Controls.Add(this.btnSelectFolder);
            this.panelBtns.Controls.Add(this.btnDelete);
            this.panelBtns.Controls.Add(this.panelBottom);
            this.panelBtns.Controls.Add(this.btnGenerate);
            this.panelBtns.Controls.Add(this.btnSave);
            this.panelBtns.Controls.Add(this.btnQuickLoad);
            this.panelBtns.Controls.Add(this.btnLoad);
            this.panelBtns.Location = new System.Drawing.Point(812, 54);
            this.panelBtns.Name = "panelBtns";
            this.panelBtns.Size = new System.Drawing.Size(212, 572);
            this.panelBtns.TabIndex = 10;
            // 
            // folderBrowser
            // 
            this.folderBrowser.Description = "Choose your Pro Evolution Soccer 2018 download folder...";
            // 
            // lblNoCpk
            // 
            this.lblNoCpk.AutoSize = true;
            this.lblNoCpk.BackColor = System.Drawing.Color.White;
            this.lblNoCpk.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNoCpk.ForeColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.lblNoCpk.Location = new System.Drawing.Point(277, 312);
            this.lblNoCpk.Name = "lblNoCpk";
            this.lblNoCpk.Size = new System.Drawing.Size(256, 21);
            this.lblNoCpk.TabIndex = 12;
            this.lblNoCpk.Text = "No CPKs available in the directory";
            // 
            // pictureMES
            // 
            this.pictureMES.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureMES.Image = global::PES_2018_Mod_Manager.Properties.Resources.mes_icon;
            this.pictureMES.Location = new System.Drawing.Point(0, 0);
            this.pictureMES.Name = "pictureMES";
            this.pictureMES.Size = new System.Drawing.Size(54, 54);
            this.pictureMES.TabIndex = 13;
            this.pictureMES.TabStop = false;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnAdd.Image = global::PES_2018_Mod_Manager.Properties.Resources.btn_add;
            this.btnAdd.Location = new System.Drawing.Point(-1, 324);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(214, 54);
            this.btnAdd.TabIndex = 13;
            this.toolTip.SetToolTip(this.btnAdd, "Add checked CPKs directly into DpFileList.bin");
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.BackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnSelectFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFolder.ForeColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnSelectFolder.Image = global::PES_2018_Mod_Manager.Properties.Resources.btn_openfolder;
            this.btnSelectFolder.Location = new System.Drawing.Point(-1, 54);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(214, 54);
            this.btnSelectFolder.TabIndex = 12;
            this.toolTip.SetToolTip(this.btnSelectFolder, "Choose your PES 2018 download folder");
            this.btnSelectFolder.UseVisualStyleBackColor = false;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnDelete.Image = global::PES_2018_Mod_Manager.Properties.Resources.btn_delete;
            this.btnDelete.Location = new System.Drawing.Point(-1, 270);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(214, 54);
            this.btnDelete.TabIndex = 11;
            this.toolTip.SetToolTip(this.btnDelete, "Delete DpFileList.bin configuration");
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnGenerate
            // 
            this.btnGenerate.BackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnGenerate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGenerate.ForeColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnGenerate.Image = global::PES_2018_Mod_Manager.Properties.Resources.btn_generate;
            this.btnGenerate.Location = new System.Drawing.Point(0, 0);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(212, 54);
            this.btnGenerate.TabIndex = 1;
            this.toolTip.SetToolTip(this.btnGenerate, "Generate DpFileList.bin");
            this.btnGenerate.UseVisualStyleBackColor = false;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnSave.Image = global::PES_2018_Mod_Manager.Properties.Resources.btn_save;
            this.btnSave.Location = new System.Drawing.Point(-1, 108);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(213, 54);
            this.btnSave.TabIndex = 3;
            this.toolTip.SetToolTip(this.btnSave, "Save DpFileList.bin configuration");
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnQuickLoad
            // 
            this.btnQuickLoad.BackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnQuickLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuickLoad.ForeColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnQuickLoad.Image = global::PES_2018_Mod_Manager.Properties.Resources.btn_quick;
            this.btnQuickLoad.Location = new System.Drawing.Point(-1, 216);
            this.btnQuickLoad.Name = "btnQuickLoad";
            this.btnQuickLoad.Size = new System.Drawing.Size(214, 54);
            this.btnQuickLoad.TabIndex = 9;
            this.toolTip.SetToolTip(this.btnQuickLoad, "Load DpFileList.bin configuration directly in PES 2018");
            this.btnQuickLoad.UseVisualStyleBackColor = false;
            this.btnQuickLoad.Click += new System.EventHandler(this.btnQuickLoad_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoad.ForeColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.btnLoad.Image = global::PES_2018_Mod_Manager.Properties.Resources.btn_load;
            this.btnLoad.Location = new System.Drawing.Point(0, 162);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(212, 54);
            this.btnLoad.TabIndex = 8;
            this.toolTip.SetToolTip(this.btnLoad, "Load DpFileList.bin configuration");
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // pictureHeader
            // 
            this.pictureHeader.BackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.pictureHeader.Image = global::PES_2018_Mod_Manager.Properties.Resources.header;
            this.pictureHeader.Location = new System.Drawing.Point(41, 0);
            this.pictureHeader.Name = "pictureHeader";
            this.pictureHeader.Size = new System.Drawing.Size(772, 54);
            this.pictureHeader.TabIndex = 2;
            this.pictureHeader.TabStop = false;
            this.toolTip.SetToolTip(this.pictureHeader, "Double-click to change theme");
            this.pictureHeader.DoubleClick += new System.EventHandler(this.pictureHeader_DoubleClick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 160, 210);
            this.ClientSize = new System.Drawing.Size(1024, 624);
            this.Controls.Add(this.pictureMES);
            this.Controls.Add(this.lblNoCpk);
            this.Controls.Add(this.panelBtns);
            this.Controls.Add(this.lblItemsInfo);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.pictureHeader);
            this.Controls.Add(this.listMods);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PES 2018 Mod Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.contextItemMenu.ResumeLayout(false);
            this.panelBtns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureMES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
