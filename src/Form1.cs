/*
 * Manages a folder of .cpk files through one borderless window: the folder's files are listed, the
 * user checks them, and the order of checking becomes the priority order written as 48-byte
 * records into DpFileList.bin. The names in installed, the byte sizes in sizes and the rows of
 * listMods are kept in step by index, and each place that adds rows appends to sizes and listMods
 * together. Named configurations live beside the executable in a configs folder as a .cfg name
 * list plus a .bin snapshot, and three small dialogs (load, quick load, delete) show one button
 * per configuration. Those dialogs are built once, after a folder is known, and saveConfig and
 * delConfig keep their buttons at matching indices and positions. Icon choices and settings
 * (folder path and theme) are plain text files beside the executable, read at start-up and
 * rewritten on change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PES_2018_Mod_Manager
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The row last right-clicked in listMods; setPriority reads it later, when the user picks
        /// a number from the Set priority submenu, so it has to stay set between those two events.
        /// </summary>
        private ListViewItem item;

        private ListView listMods;
        private ImageList iconMods;
        private Button btnGenerate, btnSave, btnLoad, btnDelete, btnQuickLoad;
        private PictureBox pictureHeader, pictureMES;
        private Label lblExit, lblMinimize, lblMaximize, lblItemsInfo, lblNoCpk;
        private Panel panelTop, panelBtns, panelBottom;
        private ToolTip toolTip;
        private ContextMenuStrip contextItemMenu;
        private ToolStripMenuItem changeIconToolStripMenuItem, ballToolStripMenuItem, bootsToolStripMenuItem,
            faceToolStripMenuItem, fontsToolStripMenuItem, kitToolStripMenuItem, menuToolStripMenuItem,
            netToolStripMenuItem, scoreboardToolStripMenuItem, stadiumToolStripMenuItem, startScreenToolStripMenuItem,
            turfToolStripMenuItem, defaultToolStripMenuItem, checkToolStripMenuItem, checkAllToolStripMenuItem,
            setPriorityToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1, toolStripSeparator2;
        private Button btnSelectFolder, btnAdd;
        private FolderBrowserDialog folderBrowser;

        /// <summary>
        /// Folder holding the .cpk files; the empty string means no folder has been chosen, which
        /// keeps the action buttons disabled and makes listMods_DragEnter refuse drops.
        /// </summary>
        private string pathCpk = "";
        /// <summary>
        /// Byte length of each listed file, parallel to listMods.Items: entry n belongs to row n,
        /// so code that adds a row has to add its size at the same time, and listMods_ItemChecked
        /// indexes it with e.Item.Index.
        /// </summary>
        private List<long> sizes = new List<long>();
        /// <summary>
        /// Running total in bytes of the checked files, raised and lowered by listMods_ItemChecked
        /// and reset to 0 when a new folder is chosen.
        /// </summary>
        private long size = 0;
        /// <summary>
        /// Names of the checked files in priority order, where position 0 is priority 1. Checking
        /// appends, unchecking removes, setPriority swaps, and writeDpFileList, addCpkToBin and
        /// saveConfig all read this order.
        /// </summary>
        private List<string> installed = new List<string>();
        /// <summary>
        /// One of default, orange, green or red; pictureHeader_DoubleClick steps through them in
        /// that order and saveSettings stores the current value.
        /// </summary>
        private string theme = "default";

        /// <summary>
        /// The lighter color fills the window, the button panel and the buttons; the darker one
        /// fills the top bar, the bottom panel and the dialog titles.
        /// </summary>
        private Color themeColor = Color.FromArgb(0, 160, 210), themeDarkColor = Color.FromArgb(0, 141, 185);

        /// <summary>
        /// Controls of the save dialog, created with the form but only sized, placed and wired by
        /// createSaveConfigDialog.
        /// </summary>
        TextBox txtConfigName = new TextBox();
        Form formSaveConfig = new Form();
        Label lblSaveTitle = new Label();
        Button btnOK = new Button(), btnSaveCancel = new Button();
        /// <summary>
        /// Next free y position in the load, quick load and delete dialogs. Each starts at 30, just
        /// below the 30-pixel title, grows by 30 per config button and shrinks by 30 when delConfig
        /// removes one; the Cancel button of each dialog sits at this value.
        /// </summary>
        int yLoad = 30, yQuickLoad = 30, yDel = 30;

        Form formLoadConfig = new Form();
        Button btnLoadCancel = new Button();
        Label lblLoadTitle = new Label();

        Form formQuickLoadConfig = new Form();
        Label lblQuickLoadTitle = new Label();
        Button btnQuickLoadCancel = new Button();

        Form formDelConfig = new Form();
        Button btnDelCancel = new Button();
        Label lblDelTitle = new Label();

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            btnGenerate.FlatAppearance.BorderSize = 0; btnSave.FlatAppearance.BorderSize = 0; 
            btnLoad.FlatAppearance.BorderSize = 0;

            // Each line is split at its first '='. "path" sets the folder and any other key sets
            // the theme. A line without '=' makes data[1] throw.
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\settings.cfg"))
            {
                StreamReader sr = new StreamReader(Path.GetDirectoryName(Application.ExecutablePath) + "\\settings.cfg");
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] data = line.Split(new char[] { '=' }, 2);
                    if (data[0] == "path")
                    {
                        pathCpk = data[1];
                    }
                    else
                    {
                        theme = data[1];
                    }
                }
                sr.Close();

                // A theme value other than these four leaves both colors at their field defaults,
                // and pictureHeader_DoubleClick then matches no branch, so the theme cycle stays
                // stuck until settings.cfg holds a known value.
                if (theme == "default")
                {
                    themeColor = Color.FromArgb(0, 160, 210);
                    themeDarkColor = Color.FromArgb(0, 141, 185);
                }
                else if (theme == "orange")
                {
                    themeColor = Color.FromArgb(237, 112, 0);
                    themeDarkColor = Color.FromArgb(237, 80, 0);
                }
                else if (theme == "green")
                {
                    themeColor = Color.FromArgb(48, 147, 0);
                    themeDarkColor = Color.FromArgb(3, 125, 0);
                }
                else if (theme == "red")
                {
                    themeColor = Color.FromArgb(176, 34, 34);
                    themeDarkColor = Color.FromArgb(145, 26, 26);
                }
                applyTheme();

                // With no folder chosen, or a saved one that no longer exists, the actions that
                // need one are disabled and the config dialogs are not built yet. choosePath
                // enables and builds them later.
                if (!Directory.Exists(pathCpk))
                {
                    pathCpk = string.Empty;
                }
                if (pathCpk == string.Empty)
                {
                    lblNoCpk.Hide();
                    btnGenerate.Enabled = false; btnSave.Enabled = false; btnLoad.Enabled = false; btnQuickLoad.Enabled = false;
                    btnDelete.Enabled = false; btnAdd.Enabled = false;

                }
                else
                {
                    // The dialogs copy themeColor and themeDarkColor while they are built, so the
                    // theme has to be resolved before these calls.
                    createLoadConfigDialog();
                    createSaveConfigDialog();
                    createQuickLoadConfigDialog();
                    createDelConfigDialog();

                    // Row counter for changeFileIcon: rows are appended in the order the files are
                    // listed, so i equals the index of the row just added.
                    int i = 0;

                    DirectoryInfo di = new DirectoryInfo(pathCpk);
                    FileInfo[] cpks = di.GetFiles("*.cpk");
                    if (cpks.Length == 0)
                    {
                        lblNoCpk.Show();
                    }
                    else
                    {
                        lblNoCpk.Hide();
                    }
                    // Size and row are appended together so that sizes stays parallel to
                    // listMods.Items.
                    foreach (FileInfo file in cpks)
                    {
                        sizes.Add(file.Length);
                        listMods.Items.Add(file.Name);
                        changeFileIcon(file.Name, i);
                        i++;
                    }
                }
            }
            else
            {
                // Without settings.cfg no folder is known, so the same buttons stay disabled until
                // choosePath runs; the no-CPK label is hidden because nothing has been scanned.
                lblNoCpk.Hide();
                btnGenerate.Enabled = false; btnSave.Enabled = false; btnLoad.Enabled = false; btnQuickLoad.Enabled = false;
                btnDelete.Enabled = false; btnAdd.Enabled = false;
            }
        }

        private void lblExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void listMods_MouseClick(object sender, MouseEventArgs e)
        {
            // The item menu opens only when the right click lands on the focused row. Before
            // showing it, the Check entry's text and the Set priority entry are adjusted to that
            // row's state, and the row is kept in item for setPriority.
            if (e.Button == MouseButtons.Right)
            {
                if (listMods.FocusedItem != null && listMods.FocusedItem.Bounds.Contains(e.Location))
                {
                    // Every priority mark is cleared first so that only the clicked row's current
                    // position ends up marked.
                    for (int i = 0; i < setPriorityToolStripMenuItem.DropDownItems.Count; i++)
                    {
                        ((ToolStripMenuItem)setPriorityToolStripMenuItem.DropDownItems[i]).Checked = false;
                    }
                    item = listMods.GetItemAt(e.X, e.Y);
                    // For a checked row, the entry marked is the one whose position equals the
                    // row's index in installed; with installed = [A, B, C], right-clicking C marks
                    // the third entry, labelled 3.
                    if (item.Checked)
                    {
                        checkToolStripMenuItem.Text = "Uncheck";
                        ((ToolStripMenuItem)setPriorityToolStripMenuItem.DropDownItems[installed.IndexOf(item.Text)]).Checked = true;
                    }
                    else
                    {
                        checkToolStripMenuItem.Text = "Check";
                    }
                    // Set priority acts on a row's place in installed, so it is disabled for rows
                    // that are not checked.
                    if (!item.Checked)
                    {
                        setPriorityToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        setPriorityToolStripMenuItem.Enabled = true;
                    }
                    // Cursor.Position is in screen coordinates, which the menu needs, whereas
                    // e.Location is relative to the list.
                    contextItemMenu.Show(Cursor.Position);
                }
            }
        }

        private void ballToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each icon entry stores the choice first, through saveIcon, so the matching .cfg file
            // lists the selected rows, then shows the icon at once. The ImageIndex values follow
            // the key order set on iconMods: 0 is the plain cpk icon, 1 ball, and so on up to 11
            // turf.
            saveIcon("ball");
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                listMods.SelectedItems[i].ImageIndex = 1;
            }
        }

        private void bootsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the ball entry, with boots.cfg and image 2.
            saveIcon("boots");
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                listMods.SelectedItems[i].ImageIndex = 2;
            }
        }

        private void faceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveIcon("face");
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                listMods.SelectedItems[i].ImageIndex = 3;
            }
        }

        private void fontsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveIcon("fonts");
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                listMods.SelectedItems[i].ImageIndex = 4;
            }
        }

        private void kitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveIcon("kit");
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                listMods.SelectedItems[i].ImageIndex = 5;
            }
        }

        private void menuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveIcon("menu");
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                listMods.SelectedItems[i].ImageIndex = 6;
            }
        }

        private void netToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveIcon("net");
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                listMods.SelectedItems[i].ImageIndex = 7;
            }
        }

        private void scoreboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveIcon("scoreboard");
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                listMods.SelectedItems[i].ImageIndex = 8;
            }
        }

        private void stadiumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveIcon("stadium");
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                listMods.SelectedItems[i].ImageIndex = 9;
            }
        }

        private void startScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveIcon("startscreen");
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                listMods.SelectedItems[i].ImageIndex = 10;
            }
        }

        private void turfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveIcon("turf");
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                listMods.SelectedItems[i].ImageIndex = 11;
            }
        }

        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Default removes each selected name from every icons .cfg file instead of writing
            // one, so changeFileIcon falls back to image 0 on the next scan.
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                removeIcon(listMods.SelectedItems[i].Text);
                listMods.SelectedItems[i].ImageIndex = 0;
            }
        }

        private void listMods_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // This event also fires when code sets Checked, as in checkAllToolStripMenuItem_Click,
            // checkToolStripMenuItem_Click and loadConfig, so those paths update size, installed
            // and the priority submenu through here.
            if (e.Item.Checked)
            {
                size += sizes[e.Item.Index];
                // One priority entry is added per checked row, so the submenu count matches
                // installed.Count and its labels run from 1 to n.
                createPriorityMenuItem();
                installed.Add(e.Item.Text);
            }
            else
            {
                size -= sizes[e.Item.Index];
                // The last entry, with the highest number, is removed, which keeps the labels 1 to
                // n contiguous even when an earlier row is unchecked.
                removePriorityMenuItem();
                installed.Remove(e.Item.Text);
            }
            // Integer division by 1048576 bytes truncates: two checked files of 3,000,000 and
            // 2,500,000 bytes give 5,500,000 / 1048576 = 5, shown as 5MB.
            lblItemsInfo.Text = "Selected: " + listMods.CheckedItems.Count + "; Total size: " + size / 1048576 + "MB";

            // Keeps the Check All text in line with the list, since rows can also be ticked one at
            // a time with their own checkboxes.
            if (listMods.Items.Count == listMods.CheckedItems.Count)
            {
                checkAllToolStripMenuItem.Text = "Uncheck All";
            }
            else
            {
                checkAllToolStripMenuItem.Text = "Check All";
            }
        }

        private void checkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts on all selected rows, not only the clicked one; the entry text set in
            // listMods_MouseClick decides whether they are all checked or all unchecked.
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                if (checkToolStripMenuItem.Text == "Check")
                {
                    listMods.SelectedItems[i].Checked = true;
                }
                else
                {
                    listMods.SelectedItems[i].Checked = false;
                }
            }
        }

        private void checkAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles as a whole: only when every row is already checked does it uncheck all,
            // otherwise it checks all. Each change fires listMods_ItemChecked, which sets the
            // entry text again after every row. With an empty list both counts are 0, so the
            // uncheck branch runs and changes nothing.
            if (listMods.Items.Count == listMods.CheckedItems.Count)
            {
                checkAllToolStripMenuItem.Text = "Check All";
                for (int i = 0; i < listMods.Items.Count; i++)
                {
                    listMods.Items[i].Checked = false;
                }
            }
            else
            {
                checkAllToolStripMenuItem.Text = "Uncheck All";
                for (int i = 0; i < listMods.Items.Count; i++)
                {
                    listMods.Items[i].Checked = true;
                }
            }
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // installed is tested rather than CheckedItems because writeDpFileList writes from
            // installed; the list file goes straight into the mod folder.
            if (installed.Count > 0)
            {
                // writeDpFileList first copies any existing DpFileList.bin to
                // DpFileList.bin.BACKUP before replacing it.
                writeDpFileList(pathCpk + "\\DpFileList.bin");
                MessageBox.Show("DpFileList.bin successfully generated.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Check at least one CPK in order to generate the DpFileList.bin.", "No CPK Checked", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The save dialog is modal and reused: Close on a form shown with ShowDialog hides it
            // rather than disposing it, so it can be shown again. The name typed last time is
            // still in the box.
            if (listMods.CheckedItems.Count > 0)
            {
                formSaveConfig.ShowDialog();
            }
            else
            {
                MessageBox.Show("You must check at least one CPK.", "No CPK checked", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Any file in configs counts here, not only .cfg files, while the dialog lists the
            // .cfg files found when it was built plus those added by saveConfig since.
            if (Directory.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\") 
                && Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\").Length > 0)
            {
                formLoadConfig.ShowDialog();
            }
            else
            {
                MessageBox.Show("You did not create any configurations.", "No configurations to load", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnQuickLoad_Click(object sender, EventArgs e)
        {
            // Same test as Load; the quick load dialog lists the same configurations.
            if (Directory.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\")
                && Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\").Length > 0)
            {
                formQuickLoadConfig.ShowDialog();
            }
            else
            {
                MessageBox.Show("You did not create any configurations.", "No configurations to quick load", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Same test as Load; the delete dialog lists the same configurations.
            if (Directory.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\")
                && Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\").Length > 0)
            {
                formDelConfig.ShowDialog();
            }
            else
            {
                MessageBox.Show("You did not create any configurations.", "No configurations to delete", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void panelBottom_DoubleClick(object sender, EventArgs e)
        {
            Process.Start("http://help.example/about");
        }

        private void lblMaximize_Click(object sender, EventArgs e)
        {
            // Toggles between maximized and normal, then resizeWindow moves the fixed-position
            // controls to match the new size.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
            resizeWindow();
        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            choosePath();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Like Generate, this needs at least one checked file; addCpkToBin then places its
            // records ahead of the existing list file's contents.
            if (installed.Count > 0)
            {
                addCpkToBin();
            }
            else
            {
                MessageBox.Show("Check at least one CPK to add to DpFileList.bin.", "No CPK Checked", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void pictureHeader_DoubleClick(object sender, EventArgs e)
        {
            // Each double-click moves one step along default, orange, green, red and back to
            // default, recolors the window and saves the new theme together with the current path.
            if (theme == "default")
            {
                theme = "orange";
                themeColor = Color.FromArgb(237, 112, 0);
                themeDarkColor = Color.FromArgb(237, 80, 0);
                applyTheme(); saveSettings();
            }
            else if (theme == "orange")
            {
                theme = "green";
                themeColor = Color.FromArgb(48, 147, 0);
                themeDarkColor = Color.FromArgb(3, 125, 0);
                applyTheme(); saveSettings();
            }
            else if (theme == "green")
            {
                theme = "red";
                themeColor = Color.FromArgb(176, 34, 34);
                themeDarkColor = Color.FromArgb(145, 26, 26);
                applyTheme(); saveSettings();
            }
            else if (theme == "red")
            {
                theme = "default";
                themeColor = Color.FromArgb(0, 160, 210);
                themeDarkColor = Color.FromArgb(0, 141, 185);
                applyTheme(); saveSettings();
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        // ICONS

        private void changeFileIcon(string filename, int index)
        {
            // Maps the name of the icons .cfg file that lists this file name to an image index,
            // with 0 when no file lists it or the icons folder is absent. checkExists runs again
            // for each comparison until one matches, so the folder can be read up to eleven times
            // per row.
            if (checkExists(filename) == "ball.cfg")
            {
                listMods.Items[index].ImageIndex = 1;
            }
            else if (checkExists(filename) == "boots.cfg")
            {
                listMods.Items[index].ImageIndex = 2;
            }
            else if (checkExists(filename) == "face.cfg")
            {
                listMods.Items[index].ImageIndex = 3;
            }
            else if (checkExists(filename) == "fonts.cfg")
            {
                listMods.Items[index].ImageIndex = 4;
            }
            else if (checkExists(filename) == "kit.cfg")
            {
                listMods.Items[index].ImageIndex = 5;
            }
            else if (checkExists(filename) == "menu.cfg")
            {
                listMods.Items[index].ImageIndex = 6;
            }
            else if (checkExists(filename) == "net.cfg")
            {
                listMods.Items[index].ImageIndex = 7;
            }
            else if (checkExists(filename) == "scoreboard.cfg")
            {
                listMods.Items[index].ImageIndex = 8;
            }
            else if (checkExists(filename) == "stadium.cfg")
            {
                listMods.Items[index].ImageIndex = 9;
            }
            else if (checkExists(filename) == "startscreen.cfg")
            {
                listMods.Items[index].ImageIndex = 10;
            }
            else if (checkExists(filename) == "turf.cfg")
            {
                listMods.Items[index].ImageIndex = 11;
            }
            else
            {
                listMods.Items[index].ImageIndex = 0;
            }
        }

        private string checkExists(string filename)
        {
            // Returns the name, with extension, of the first .cfg found in the icons folder that
            // has a line exactly equal to filename, or null when none has or the folder is absent.
            // The match is whole-line and case-sensitive.
            string path = Path.GetDirectoryName(Application.ExecutablePath) + "\\icons\\";
            if (Directory.Exists(path))
            {
                DirectoryInfo di = new DirectoryInfo(path);
                FileInfo[] configs = di.GetFiles("*.cfg");
                foreach (FileInfo config in configs)
                {
                    string line;
                    StreamReader sr = new StreamReader(config.FullName);
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line == filename)
                        {
                            sr.Close();
                            return config.Name;
                        }
                    }
                    sr.Close();
                }
            }
            return null;
        }

        private void saveIcon(string icon)
        {
            // CreateDirectory does nothing when the folder exists, so the appends below have a
            // folder to write into.
            Directory.CreateDirectory(Path.GetDirectoryName(Application.ExecutablePath) + "\\icons");
            string path = Path.GetDirectoryName(Application.ExecutablePath) + "\\icons\\" + icon + ".cfg";

            // A name already listed in some icon file is first removed from it, so a file name
            // sits in at most one icon file and checkExists finds only the new choice; then it is
            // appended to this icon's file, which StreamWriter creates when needed.
            for (int i = 0; i < listMods.SelectedItems.Count; i++)
            {
                if (checkExists(listMods.SelectedItems[i].Text) == null)
                {
                    using (StreamWriter sw = new StreamWriter(path, true))
                    {
                        sw.WriteLine(listMods.SelectedItems[i].Text);
                    }
                }
                else
                {
                    removeIcon(listMods.SelectedItems[i].Text);
                    using (StreamWriter sw = new StreamWriter(path, true))
                    {
                        sw.WriteLine(listMods.SelectedItems[i].Text);
                    }
                }
            }
        }

        private void removeIcon(string filename)
        {
            // Rewrites every .cfg in the icons folder without the lines equal to filename. Each
            // file is deleted and written back one appended line at a time, so a file whose only
            // lines matched is deleted and not recreated.
            string path = Path.GetDirectoryName(Application.ExecutablePath) + "\\icons\\";
            if (Directory.Exists(path))
            {
                DirectoryInfo di = new DirectoryInfo(path);
                FileInfo[] configs = di.GetFiles("*.cfg");
                foreach (FileInfo config in configs)
                {
                    string line;
                    List<string> lines = new List<string>();
                    StreamReader sr = new StreamReader(config.FullName);
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line != filename)
                        {
                            lines.Add(line);
                        }
                    }
                    sr.Close();

                    File.Delete(config.FullName);
                    for (int i = 0; i < lines.Count; i++)
                    {
                        using (StreamWriter sw = new StreamWriter(config.FullName, true))
                        {
                            sw.WriteLine(lines[i]);
                        }
                    }
                }
            }
        }

        // PRIORITY MENU ITEMS

        private void createPriorityMenuItem()
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            // The label is the next number, so with three entries the new one reads 4; setPriority
            // later parses this text back into a position.
            menuItem.Text = Convert.ToString(setPriorityToolStripMenuItem.DropDownItems.Count + 1);
            menuItem.Click += new EventHandler(setPriority);
            setPriorityToolStripMenuItem.DropDownItems.Add(menuItem);
        }

        private void setPriority(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

            // The chosen label minus one is the target position in installed, and the
            // right-clicked row swaps places with whatever is there. With installed = [A, B, C]
            // and item C, choosing 1 gives indexMenuItem 0 and indexItem 2, so installed becomes
            // [C, B, A].
            int indexMenuItem = Int32.Parse(menuItem.Text) - 1;
            int indexItem = installed.IndexOf(item.Text);

            string str = installed[indexMenuItem];
            installed[indexMenuItem] = item.Text;
            installed[indexItem] = str;
        }

        private void removePriorityMenuItem()
        {
            // The guard skips removal when the submenu is already empty.
            if (setPriorityToolStripMenuItem.DropDownItems.Count > 0)
            {
                setPriorityToolStripMenuItem.DropDownItems.Remove(
                setPriorityToolStripMenuItem.DropDownItems[setPriorityToolStripMenuItem.DropDownItems.Count - 1]);
            }
        }

        // SAVE CONFIG

        private void createSaveConfigDialog()
        {
            // Form

            formSaveConfig.Text = "Save configuration";
            // Builds the borderless save dialog once: a 30-pixel title, the name box at y 30 and
            // two 150-pixel buttons side by side at y 59, which is why the dialog is 300 by 89.
            // Colors are copied now, so a later theme change does not reach these controls.
            formSaveConfig.FormBorderStyle = FormBorderStyle.None;
            formSaveConfig.Font = new Font("Segoe UI", 12);
            formSaveConfig.StartPosition = FormStartPosition.CenterScreen;
            formSaveConfig.BackColor = Color.White;
            formSaveConfig.Size = new Size(300, 89);

            // Label title

            lblSaveTitle.Text = "Save configuration";
            lblSaveTitle.BackColor = themeDarkColor;
            lblSaveTitle.ForeColor = Color.White;
            lblSaveTitle.Location = new Point(0, 0);
            lblSaveTitle.Size = new Size(300, 30);
            lblSaveTitle.TextAlign = ContentAlignment.MiddleCenter;

            // txtConfigName

            txtConfigName.Text = "";
            txtConfigName.Size = new Size(300, 50);
            txtConfigName.Location = new Point(0, 30);
            // The handler is attached once because the dialog is built once; Enter in the box
            // saves just as the Save button does.
            txtConfigName.KeyDown += new KeyEventHandler(pressedEnter);

            // btnOK

            btnOK.Text = "Save";
            btnOK.BackColor = themeColor;
            btnOK.ForeColor = Color.White;
            btnOK.Size = new Size(150, 30);
            btnOK.Location = new Point(0, 59);
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.Click += new EventHandler(saveConfig);

            // btnCancel

            btnSaveCancel.Text = "Cancel";
            btnSaveCancel.BackColor = themeColor;
            btnSaveCancel.ForeColor = Color.White;
            btnSaveCancel.Size = new Size(150, 30);
            btnSaveCancel.Location = new Point(150, 59);
            btnSaveCancel.FlatStyle = FlatStyle.Flat;
            btnSaveCancel.FlatAppearance.BorderSize = 0;
            btnSaveCancel.Click += new EventHandler(cancelSaveConfig);

            formSaveConfig.Controls.Add(lblSaveTitle);
            formSaveConfig.Controls.Add(txtConfigName);
            formSaveConfig.Controls.Add(btnOK);
            formSaveConfig.Controls.Add(btnSaveCancel);
        }

        private void pressedEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // saveConfig ignores its sender, so passing the main form here is enough.
                saveConfig(this, new EventArgs());
            }
        }

        private void saveConfig(object sender, EventArgs e)
        {
            // A blank or whitespace-only name is refused before anything is written; any other
            // text is used as the file name exactly as typed.
            if (string.IsNullOrWhiteSpace(txtConfigName.Text))
            {
                MessageBox.Show("Your configuration is unnamed, you must choose a name.", "Error: empty configuration name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Both files share the typed name: NAME.cfg holds the checked file names one per
                // line in priority order, and NAME.bin is a full list file from writeDpFileList,
                // which quickLoadConfig later copies into the mod folder.
                Directory.CreateDirectory(Path.GetDirectoryName(Application.ExecutablePath) + "\\configs");
                string path = Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\" + txtConfigName.Text + ".cfg";

                if (File.Exists(path))
                {
                    // Replacing an existing name rewrites both files but adds no buttons, as the
                    // dialogs already list that name; answering No leaves the save dialog open for
                    // another name.
                    DialogResult result = MessageBox.Show("You already have one configuration with this name, do you want to replace it?", 
                        "Name already used", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // The old list is deleted because the writes below append line by line.
                        File.Delete(path);
                        for (int i = 0; i < installed.Count; i++)
                        {
                            using (StreamWriter sw = new StreamWriter(path, true))
                            {
                                sw.WriteLine(installed[i]);
                            }
                        }
                        // writeDpFileList backs up the mod folder's DpFileList.bin first, even
                        // though this write goes to configs.
                        writeDpFileList(Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\" + txtConfigName.Text + ".bin");
                        MessageBox.Show("Configuration " + txtConfigName.Text + " successfully saved.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        formSaveConfig.Close();
                    }
                }
                else
                {
                    // For a new name the list is written the same way, then a button for it is
                    // added to each of the three config dialogs.
                    for (int i = 0; i < installed.Count; i++)
                    {
                        using (StreamWriter sw = new StreamWriter(path, true))
                        {
                            sw.WriteLine(installed[i]);
                        }
                    }
                    writeDpFileList(Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\" + txtConfigName.Text + ".bin");
                    MessageBox.Show("Configuration " + txtConfigName.Text + " successfully saved.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Add button on load config form

                Button btnLoadConfig = new Button();
                    // The button text is the config name; loadConfig, quickLoadConfig and
                    // delConfig rebuild file paths from it, so it has to match the saved file
                    // name.
                    btnLoadConfig.Text = txtConfigName.Text;
                    btnLoadConfig.BackColor = themeColor;
                    btnLoadConfig.ForeColor = Color.White;
                    btnLoadConfig.Size = new Size(300, 30);
                    btnLoadConfig.FlatStyle = FlatStyle.Flat;
                    btnLoadConfig.FlatAppearance.BorderSize = 0;
                    btnLoadConfig.Location = new Point(0, yLoad);
                    btnLoadConfig.Click += new EventHandler(loadConfig);
                    formLoadConfig.Controls.Add(btnLoadConfig);

                    // Removing and re-adding Cancel moves it to the end of Controls, and it is
                    // then placed below the new button: with yLoad at 90, the new button goes to y
                    // 90, Cancel to 120 and the form grows by 30. The same steps run on the quick
                    // load and delete dialogs so all three keep matching control indices, which
                    // delConfig depends on.
                    formLoadConfig.Controls.Remove(btnLoadCancel);
                    formLoadConfig.Controls.Add(btnLoadCancel);
                    formLoadConfig.Height += 30;
                    btnLoadCancel.Location = new Point(0, yLoad + 30);
                    yLoad += 30;

                // Add button on quick load config form

                Button btnQuickLoadConfig = new Button();
                    btnQuickLoadConfig.Text = txtConfigName.Text;
                    btnQuickLoadConfig.BackColor = themeColor;
                    btnQuickLoadConfig.ForeColor = Color.White;
                    btnQuickLoadConfig.Size = new Size(300, 30);
                    btnQuickLoadConfig.FlatStyle = FlatStyle.Flat;
                    btnQuickLoadConfig.FlatAppearance.BorderSize = 0;
                    btnQuickLoadConfig.Location = new Point(0, yQuickLoad);
                    btnQuickLoadConfig.Click += new EventHandler(quickLoadConfig);
                    formQuickLoadConfig.Controls.Add(btnQuickLoadConfig);

                    formQuickLoadConfig.Controls.Remove(btnQuickLoadCancel);
                    formQuickLoadConfig.Controls.Add(btnQuickLoadCancel);
                    formQuickLoadConfig.Height += 30;
                    btnQuickLoadCancel.Location = new Point(0, yQuickLoad + 30);
                    yQuickLoad += 30;

                // Add button on delete config form

                Button btnDelConfig = new Button();
                    btnDelConfig.Text = txtConfigName.Text;
                    btnDelConfig.BackColor = themeColor;
                    btnDelConfig.ForeColor = Color.White;
                    btnDelConfig.Size = new Size(300, 30);
                    btnDelConfig.FlatStyle = FlatStyle.Flat;
                    btnDelConfig.FlatAppearance.BorderSize = 0;
                    btnDelConfig.Location = new Point(0, yDel);
                    btnDelConfig.Click += new EventHandler(delConfig);
                    formDelConfig.Controls.Add(btnDelConfig);

                    formDelConfig.Controls.Remove(btnDelCancel);
                    formDelConfig.Controls.Add(btnDelCancel);
                    formDelConfig.Height += 30;
                    btnDelCancel.Location = new Point(0, yDel + 30);
                    yDel += 30;

                    // In this branch the dialog closes after the buttons are added; in the replace
                    // branch the close sits inside the Yes case.
                    formSaveConfig.Close();
                }
            }
        }

        private void cancelSaveConfig(object sender, EventArgs e)
        {
            formSaveConfig.Close();
        }

        // LOAD CONFIG

        private void createLoadConfigDialog()
        {
            // Form

            formLoadConfig.Text = "Load configuration";
            // Builds the load dialog once from the .cfg files found in configs, one 300 by 30
            // button per file stacked from y 30. With two files the buttons sit at 30 and 60,
            // Cancel at 90, and the height grows from 30 to 120.
            formLoadConfig.FormBorderStyle = FormBorderStyle.None;
            formLoadConfig.Font = new Font("Segoe UI", 12);
            formLoadConfig.StartPosition = FormStartPosition.CenterScreen;
            formLoadConfig.BackColor = Color.White;
            formLoadConfig.Size = new Size(300, 30);

            // Label title

            lblLoadTitle.Text = "Load configuration";
            lblLoadTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblLoadTitle.BackColor = themeDarkColor;
            lblLoadTitle.ForeColor = Color.White;
            lblLoadTitle.Location = new Point(0, 0);
            lblLoadTitle.Size = new Size(300, 30);

            // Button for all files

            string path = Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\";
            // Without a configs folder only the title and Cancel are added.
            if (Directory.Exists(path))
            {
                DirectoryInfo di = new DirectoryInfo(path);
                FileInfo[] configs = di.GetFiles("*.cfg");
                foreach (FileInfo config in configs)
                {
                    Button btnExtra = new Button();
                    // The button shows the name without .cfg; loadConfig adds the extension back.
                    btnExtra.Text = Path.GetFileNameWithoutExtension(config.Name);
                    btnExtra.BackColor = themeColor;
                    btnExtra.ForeColor = Color.White;
                    btnExtra.Size = new Size(300, 30);
                    btnExtra.FlatStyle = FlatStyle.Flat;
                    btnExtra.FlatAppearance.BorderSize = 0;
                    btnExtra.Location = new Point(0, yLoad);
                    btnExtra.Click += new EventHandler(loadConfig);
                    yLoad += 30;
                    formLoadConfig.Controls.Add(btnExtra);
                    formLoadConfig.Height += 30;
                }
            }

            // Cancel button

            btnLoadCancel.Text = "Cancel";
            btnLoadCancel.BackColor = themeDarkColor;
            btnLoadCancel.ForeColor = Color.White;
            btnLoadCancel.Size = new Size(300, 30);
            btnLoadCancel.FlatStyle = FlatStyle.Flat;
            btnLoadCancel.FlatAppearance.BorderSize = 0;
            btnLoadCancel.Location = new Point(0, yLoad);
            btnLoadCancel.Click += new EventHandler(cancelLoadConfig);

            // Title and Cancel are added after the config buttons, so Controls starts with the
            // config buttons in listing order; the quick load and delete dialogs are built the
            // same way from the same folder, which keeps the three collections aligned.
            formLoadConfig.Controls.Add(lblLoadTitle);
            formLoadConfig.Controls.Add(btnLoadCancel);
            formLoadConfig.Height += 30;
        }

        private void loadConfig(object sender, EventArgs e)
        {
            Button btnConfig = sender as Button;
            // A button whose .cfg is gone, for instance removed outside the program, gets the
            // error message and the dialog stays open.
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\" + btnConfig.Text + ".cfg"))
            {
                string line;
                StreamReader sr = new StreamReader(Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\" + btnConfig.Text + ".cfg");

                string filesNotFound = "";
                bool found = false;
                // Every row is unchecked first; each uncheck fires listMods_ItemChecked, which
                // empties installed and the priority submenu, so the checks below rebuild the
                // priority order exactly as the file lists it.
                for (int i = 0; i < listMods.Items.Count; i++)
                {
                    listMods.Items[i].Checked = false;
                }
                // Each line is matched against the row texts exactly; a line with no matching row
                // is collected for the report instead of stopping the load.
                while ((line = sr.ReadLine()) != null)
                {
                    for (int i = 0; i < listMods.Items.Count; i++)
                    {
                        if (line == listMods.Items[i].Text)
                        {
                            listMods.Items[i].Checked = true;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        filesNotFound += line + Environment.NewLine;
                    }
                    found = false;
                }
                sr.Close();
                // The missing names are reported once, after all lines are read.
                if (filesNotFound != "")
                {
                    MessageBox.Show("CPK files not found in the directory: " + Environment.NewLine + Environment.NewLine + filesNotFound, 
                        "Files not found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("All CPK files were successfully loaded.", "Loaded all files", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                formLoadConfig.Close();
            }
            else
            {
                MessageBox.Show("Configuration was not well saved. Restarting the application may solve the issue.", 
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void cancelLoadConfig(object sender, EventArgs e)
        {
            formLoadConfig.Close();
        }

        // QUICK LOAD DpFileList.bin

        private void createQuickLoadConfigDialog()
        {
            // Form

            formQuickLoadConfig.Text = "Quick load configuration";
            // Built like the load dialog, using yQuickLoad and wiring each button to
            // quickLoadConfig.
            formQuickLoadConfig.FormBorderStyle = FormBorderStyle.None;
            formQuickLoadConfig.Font = new Font("Segoe UI", 12);
            formQuickLoadConfig.StartPosition = FormStartPosition.CenterScreen;
            formQuickLoadConfig.BackColor = Color.White;
            formQuickLoadConfig.Size = new Size(300, 30);

            // Label title

            lblQuickLoadTitle.Text = "Quick load configuration";
            lblQuickLoadTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblQuickLoadTitle.BackColor = themeDarkColor;
            lblQuickLoadTitle.ForeColor = Color.White;
            lblQuickLoadTitle.Location = new Point(0, 0);
            lblQuickLoadTitle.Size = new Size(300, 30);

            // Button for all files

            string path = Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\";
            if (Directory.Exists(path))
            {
                DirectoryInfo di = new DirectoryInfo(path);
                FileInfo[] configs = di.GetFiles("*.cfg");
                foreach (FileInfo config in configs)
                {
                    Button btnExtra = new Button();
                    btnExtra.Text = Path.GetFileNameWithoutExtension(config.Name);
                    btnExtra.BackColor = themeColor;
                    btnExtra.ForeColor = Color.White;
                    btnExtra.Size = new Size(300, 30);
                    btnExtra.FlatStyle = FlatStyle.Flat;
                    btnExtra.FlatAppearance.BorderSize = 0;
                    btnExtra.Location = new Point(0, yQuickLoad);
                    btnExtra.Click += new EventHandler(quickLoadConfig);
                    yQuickLoad += 30;
                    formQuickLoadConfig.Controls.Add(btnExtra);
                    formQuickLoadConfig.Height += 30;
                }
            }

            // Cancel button

            btnQuickLoadCancel.Text = "Cancel";
            btnQuickLoadCancel.BackColor = themeDarkColor;
            btnQuickLoadCancel.ForeColor = Color.White;
            btnQuickLoadCancel.Size = new Size(300, 30);
            btnQuickLoadCancel.FlatStyle = FlatStyle.Flat;
            btnQuickLoadCancel.FlatAppearance.BorderSize = 0;
            btnQuickLoadCancel.Location = new Point(0, yQuickLoad);
            btnQuickLoadCancel.Click += new EventHandler(cancelQuickLoadConfig);

            formQuickLoadConfig.Controls.Add(lblQuickLoadTitle);
            formQuickLoadConfig.Controls.Add(btnQuickLoadCancel);
            formQuickLoadConfig.Height += 30;
        }

        private void quickLoadConfig(object sender, EventArgs e)
        {
            Button btnQuickLoadConfig = sender as Button;

            // Quick load uses only the .bin snapshot saved beside the .cfg; the checks in the
            // window are left as they are.
            string pathBin = Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\" + btnQuickLoadConfig.Text + ".bin";

            // The current DpFileList.bin is copied aside first, then replaced by the snapshot;
            // File.Copy with true overwrites an existing target.
            backupDpFileList();
            File.Copy(pathBin, pathCpk + "\\DpFileList.bin", true);
            MessageBox.Show("Configuration '" + btnQuickLoadConfig.Text + "' was successfully quick loaded into your PES 2018.", "Successfully quick load", 
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            formQuickLoadConfig.Close();
        }

        private void cancelQuickLoadConfig(object sender, EventArgs e)
        {
            formQuickLoadConfig.Close();
        }

        private void backupDpFileList()
        {
            // Keeps a single backup: each call overwrites DpFileList.bin.BACKUP with the current
            // list file, and nothing is copied when no list file exists yet.
            if (File.Exists(pathCpk + "\\DpFileList.bin"))
            {
                File.Copy(pathCpk + "\\DpFileList.bin", pathCpk + "\\DpFileList.bin.BACKUP", true);
            }
        }

        // DELETE CONFIG

        private void createDelConfigDialog()
        {
            // Form

            formDelConfig.Text = "Delete configuration";
            // Built like the load dialog, using yDel and wiring each button to delConfig; its
            // control indices have to match those of the other two dialogs.
            formDelConfig.FormBorderStyle = FormBorderStyle.None;
            formDelConfig.Font = new Font("Segoe UI", 12);
            formDelConfig.StartPosition = FormStartPosition.CenterScreen;
            formDelConfig.BackColor = Color.White;
            formDelConfig.Size = new Size(300, 30);

            // Label title

            lblDelTitle.Text = "Delete configuration";
            lblDelTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblDelTitle.BackColor = themeDarkColor;
            lblDelTitle.ForeColor = Color.White;
            lblDelTitle.Location = new Point(0, 0);
            lblDelTitle.Size = new Size(300, 30);

            // Button for all files

            string path = Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\";
            if (Directory.Exists(path))
            {
                DirectoryInfo di = new DirectoryInfo(path);
                FileInfo[] configs = di.GetFiles("*.cfg");
                foreach (FileInfo config in configs)
                {
                    Button btnExtra = new Button();
                    btnExtra.Text = Path.GetFileNameWithoutExtension(config.Name);
                    btnExtra.BackColor = themeColor;
                    btnExtra.ForeColor = Color.White;
                    btnExtra.Size = new Size(300, 30);
                    btnExtra.FlatStyle = FlatStyle.Flat;
                    btnExtra.FlatAppearance.BorderSize = 0;
                    btnExtra.Location = new Point(0, yDel);
                    btnExtra.Click += new EventHandler(delConfig);
                    yDel += 30;
                    formDelConfig.Controls.Add(btnExtra);
                    formDelConfig.Height += 30;
                }
            }

            // Cancel button

            btnDelCancel.Text = "Cancel";
            btnDelCancel.BackColor = themeDarkColor;
            btnDelCancel.ForeColor = Color.White;
            btnDelCancel.Size = new Size(300, 30);
            btnDelCancel.FlatStyle = FlatStyle.Flat;
            btnDelCancel.FlatAppearance.BorderSize = 0;
            btnDelCancel.Location = new Point(0, yDel);
            btnDelCancel.Click += new EventHandler(cancelDelConfig);

            formDelConfig.Controls.Add(lblDelTitle);
            formDelConfig.Controls.Add(btnDelCancel);
            formDelConfig.Height += 30;
        }

        private void delConfig(object sender, EventArgs e)
        {
            Button btnConfig = sender as Button;
            // Path without extension, so both the .cfg and the .bin of the config can be deleted,
            // each only when present.
            string pathCfg = Path.GetDirectoryName(Application.ExecutablePath) + "\\configs\\" + btnConfig.Text;

            Point previousPoint = new Point(0, 0);
            bool previousSelected = false;
            DialogResult result = MessageBox.Show("Are you sure you want to delete configuration '" + btnConfig.Text + "'?" ,
                "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                if (File.Exists(pathCfg + ".cfg"))
                {
                    File.Delete(pathCfg + ".cfg");
                }
                if (File.Exists(pathCfg + ".bin"))
                {
                    File.Delete(pathCfg + ".bin");
                }

                // Walks the delete dialog's controls and uses the same index i in the load and
                // quick load dialogs, relying on the three collections being built and extended in
                // the same order. Controls.Count is read again each pass, so the loop follows the
                // shrinking collection.
                for (int i = 0; i < formDelConfig.Controls.Count; i++)
                {
                    if (formDelConfig.Controls[i] is Button)
                    {
                        Console.WriteLine("Load: " + formLoadConfig.Controls[i].Text);
                        Console.WriteLine("Quick Load: " + formQuickLoadConfig.Controls[i].Text);
                        Console.WriteLine("Delete: " + formDelConfig.Controls[i].Text);

                        if (formDelConfig.Controls[i].Text == btnConfig.Text)
                        {
                            previousPoint = formDelConfig.Controls[i].Location;

                            // Dispose also takes each button out of its form's Controls, so index
                            // i then holds the next control, which the block below moves up in
                            // this same pass.
                            formDelConfig.Controls[i].Dispose();
                            formLoadConfig.Controls[i].Dispose();
                            formQuickLoadConfig.Controls[i].Dispose();

                            // Each dialog loses one 30-pixel row and its next-free y moves back by
                            // 30, so Cancel lands where the last config button was; with three
                            // configs yDel goes from 120 to 90.
                            formDelConfig.Height -= 30;
                            formLoadConfig.Height -= 30;
                            formQuickLoadConfig.Height -= 30;

                            yDel -= 30;
                            yLoad -= 30;
                            yQuickLoad -= 30;

                            btnDelCancel.Location = new Point(0, yDel);
                            btnLoadCancel.Location = new Point(0, yLoad);
                            btnQuickLoadCancel.Location = new Point(0, yQuickLoad);

                            previousSelected = true;
                        }

                        // After the deleted button, each remaining config button moves into the
                        // previous slot, 30 pixels higher. Cancel is excluded because it was
                        // already placed from the reduced y, and so is the title label when it
                        // slides into the freed index.
                        if (previousSelected)
                        {
                            if (formDelConfig.Controls[i] is Button && formDelConfig.Controls[i].Text != "Cancel")
                            {
                                formDelConfig.Controls[i].Location = previousPoint;
                                formLoadConfig.Controls[i].Location = previousPoint;
                                formQuickLoadConfig.Controls[i].Location = previousPoint;

                                previousPoint.Y += 30;
                            }
                        }
                    }
                }
                previousSelected = false;
            }
        }

        // TO NEW CPK FILES

        private void listMods_DragEnter(object sender, DragEventArgs e)
        {
            // Before a folder is chosen there is nowhere to copy to, so no drop is taken.
            if (pathCpk != string.Empty && e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
            {
                e.Effect = DragDropEffects.All;
            }
        }

        private void listMods_DragDrop(object sender, DragEventArgs e)
        {
            // Dropped paths arrive as one array and are handled one by one, so a mixed drop copies
            // the .cpk files and shows a message for each other file.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // New rows are appended, so the next row index starts at the current count and
            // changeFileIcon is given the right row.
            int i = listMods.Items.Count;
            foreach (string file in files)
            {
                // The extension test is case-sensitive, so ".CPK" is rejected. A name already in
                // the folder is refused, as it is already listed.
                if (Path.GetExtension(file) == ".cpk" && File.Exists(pathCpk + "\\" + Path.GetFileName(file)))
                {
                    MessageBox.Show(Path.GetFileName(file) + " is already in the folder.",
                        "File already exists", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (Path.GetExtension(file) == ".cpk")
                {
                    // File.Copy without overwrite; the branch above has already refused names
                    // present in the folder.
                    File.Copy(file, pathCpk + "\\" + Path.GetFileName(file));
                    FileInfo info = new FileInfo(file);
                    // The size is read from the source file and added along with the row to keep
                    // sizes parallel.
                    sizes.Add(info.Length);
                    listMods.Items.Add(Path.GetFileName(file));
                    changeFileIcon(Path.GetFileName(file), i);
                    i++;
                }
                else
                {
                    MessageBox.Show("You must import CPK files, no other file types are supported.", 
                        "File not supported", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void cancelDelConfig(object sender, EventArgs e)
        {
            formDelConfig.Close();
        }

        // SAVE/WRITE DPFILELIST.BIN

        private void writeDpFileList(string path)
        {
            // Writes one 48-byte record per checked file. BinaryWriter.Write(string) puts a length
            // prefix before the text, so each Write(string.Empty) emits a single zero byte; a
            // record is 4 zero bytes, one byte with the file's priority number, 11 zero bytes,
            // then the ASCII name padded with zeros to 32 bytes.
            backupDpFileList();

            BinaryWriter bw;
            // FileMode.Create replaces any existing file at path.
            bw = new BinaryWriter(new FileStream(path, FileMode.Create));

            // Walking installed backwards puts the highest number first: installed = [A, B] gives
            // record B with byte 2 followed by record A with byte 1, so the first file checked
            // carries 1 and addCpkToBin can read the top number from offset 4.
            for (int i = installed.Count - 1; i >= 0; i--)
            {
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                // Convert.ToByte throws OverflowException for values above 255.
                bw.Write(Convert.ToByte(i + 1));
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                bw.Write(string.Empty);
                // ASCII encoding writes a question mark byte for each character outside 7-bit
                // ASCII.
                bw.Write(System.Text.Encoding.ASCII.GetBytes(installed[i]));
                // Padding counts characters, which match the ASCII bytes one to one; a
                // 20-character name gets 12 zero bytes.
                for (int j = 0; j < 32 - installed[i].Length; j++)
                {
                    bw.Write(string.Empty);
                }
            }
            bw.Close();
        }

        // SAVE SETTINGS

        private void saveSettings()
        {
            // Rewrites settings.cfg from scratch with two lines, path= and theme=, which
            // Form1_Load splits at the first '='. The delete is needed because the writer below
            // opens in append mode.
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\settings.cfg"))
            {
                File.Delete(Path.GetDirectoryName(Application.ExecutablePath) + "\\settings.cfg");
            }
            using (StreamWriter sw = new StreamWriter(Path.GetDirectoryName(Application.ExecutablePath) + "\\settings.cfg", true))
            {
                sw.WriteLine("path=" + pathCpk);
                sw.WriteLine("theme=" + theme);
            }
        }

        // RESIZE WINDOW

        private void resizeWindow()
        {
            // Lays out from the form's outer size, with the right-hand panels 212 wide and the
            // header 54 high. At the designed 1024 by 624, the header and list get width 813, the
            // panels sit at x 812, the button panel is 572 high, the list 542 high and the info
            // label at y 603, matching the designer values.
            pictureHeader.Width = Width - 211;
            panelTop.Location = new Point(Width - 212, 0);
            panelBtns.Location = new Point(Width - 212, 54);
            panelBtns.Height = Height - 52;
            listMods.Width = Width - 211;
            listMods.Height = Height - 82;
            lblItemsInfo.Location = new Point(8, Height - 21);
            // The no-CPK label is placed from the list size; in the normal state the offsets are
            // halved, so 813 - 536 = 277 and 542 - 230 = 312, the designer position.
            if (WindowState == FormWindowState.Maximized)
            {
                lblNoCpk.Location = new Point(listMods.Width - 1072, listMods.Height - 460);
            }
            else if (WindowState == FormWindowState.Normal)
            {
                lblNoCpk.Location = new Point(listMods.Width - (1072 / 2), listMods.Height - (460 / 2));
            }
        }

        // CHOOSE PATH

        private void choosePath()
        {
            DialogResult folder = folderBrowser.ShowDialog();
            if (folder == DialogResult.OK && String.IsNullOrWhiteSpace(folderBrowser.SelectedPath) == false)
            {
                // Clears the list, the priority order with its Set priority entries and the size
                // data together, so indices restart at 0 for the new folder.
                listMods.Clear();
                installed.Clear();
                setPriorityToolStripMenuItem.DropDownItems.Clear();
                sizes.Clear();
                size = 0;

                // The config dialogs are built once, here or in Form1_Load if a folder was set.
                if (pathCpk == string.Empty)
                {
                    createLoadConfigDialog();
                    createSaveConfigDialog();
                    createQuickLoadConfigDialog();
                    createDelConfigDialog();
                }
                // The path is stored and saved before the scan, so settings.cfg points at the new
                // folder even when it holds no .cpk files.
                pathCpk = folderBrowser.SelectedPath;
                saveSettings();
                btnGenerate.Enabled = true; btnSave.Enabled = true; btnLoad.Enabled = true; btnQuickLoad.Enabled = true;
                btnDelete.Enabled = true; btnAdd.Enabled = true;

                // Rows and sizes are rebuilt the same way as in Form1_Load, starting again from
                // index 0.
                int i = 0;

                DirectoryInfo di = new DirectoryInfo(pathCpk);
                FileInfo[] cpks = di.GetFiles("*.cpk");
                if (cpks.Length != 0)
                {
                    lblNoCpk.Hide();
                }
                else
                {
                    lblNoCpk.Show();
                }
                foreach (FileInfo file in cpks)
                {
                    sizes.Add(file.Length);
                    listMods.Items.Add(file.Name);
                    changeFileIcon(file.Name, i);
                    i++;
                }
            }
        }

        // ADD TO DPFILELIST.BIN

        private void addCpkToBin()
        {
            // Places records for all checked files ahead of the existing DpFileList.bin contents,
            // numbered above the records already there. The whole old file is read into memory
            // before the same path is opened with FileMode.Create, which empties it, so these two
            // steps have to stay in this order. Unlike writeDpFileList, this path does not call
            // backupDpFileList.
            if (File.Exists(pathCpk + "\\DpFileList.bin"))
            {
                FileStream fs = File.OpenRead(pathCpk + "\\DpFileList.bin");
                byte[] oldBin = new byte[fs.Length];
                fs.Read(oldBin, 0, oldBin.Length);
                fs.Close();

                BinaryWriter bw = new BinaryWriter(new FileStream(pathCpk + "\\DpFileList.bin", FileMode.Create));

                // The byte at offset 4 is the number in the old file's first record, which
                // writeDpFileList makes the highest. With an old top of 3 and two checked files,
                // nrCpks starts at 5.
                int nrCpks = oldBin[4] + installed.Count;
                List<byte> bytes = new List<byte>();
                string str = "";

                // Builds each 48-byte record in the same layout as writeDpFileList, last checked
                // file first: for installed = [X, Y] and nrCpks 5, Y gets 5 and X gets 4, ahead of
                // the old records numbered 3, 2 and 1.
                for (int i = installed.Count - 1; i >= 0; i--)
                {
                    str = installed[i];
                    bytes.Add(0x00); bytes.Add(0x00); bytes.Add(0x00); bytes.Add(0x00);
                    // modId
                    bytes.Add(Convert.ToByte(nrCpks));
                    bytes.Add(0x00); bytes.Add(0x00); bytes.Add(0x00); bytes.Add(0x00); bytes.Add(0x00); bytes.Add(0x00); bytes.Add(0x00); bytes.Add(0x00); bytes.Add(0x00); bytes.Add(0x00); bytes.Add(0x00);

                    // cpkName
                    for (int j = 0; j < str.Length; j++)
                    {
                        // Each char becomes one byte; Convert.ToByte throws for a char above 255.
                        bytes.Add(Convert.ToByte(str[j]));
                    }
                    for (int j = 0; j < 32 - str.Length; j++)
                    {
                        bytes.Add(0x00);
                    }

                    nrCpks--;
                }

                // New records come first and the old bytes follow unchanged; with two new 48-byte
                // records, oldBin starts at offset 96.
                byte[] newBin = new byte[oldBin.Length + bytes.Count];
                bytes.ToArray().CopyTo(newBin, 0);
                oldBin.CopyTo(newBin, bytes.Count);

                bw.Write(newBin);
                bw.Close();

                MessageBox.Show(installed.Count + " file(s) successfully added to your DpFileList.bin.", "CPK(s) successfully added", 
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Adding needs an existing list file to extend; Generate creates one.
                MessageBox.Show("You have not any DpFileList.bin in the current path.", "No DpFileList.bin found", 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        // APPLY THEME

        private void applyTheme()
        {
            // Recolors only the main window; the config dialogs keep the colors they were built
            // with, while buttons added later by saveConfig take the current themeColor.
            pictureHeader.BackColor = themeColor;
            panelTop.BackColor = themeDarkColor;
            lblExit.BackColor = themeDarkColor;
            lblMinimize.BackColor = themeDarkColor;
            lblMaximize.BackColor = themeDarkColor;
            panelBtns.BackColor = themeColor;
            // Button ForeColor is set equal to BackColor, so only the button images stand out.
            btnGenerate.BackColor = themeColor; btnGenerate.ForeColor = themeColor;
            btnSelectFolder.BackColor = themeColor; btnSelectFolder.ForeColor = themeColor;
            btnSave.BackColor = themeColor; btnSave.ForeColor = themeColor;
            btnLoad.BackColor = themeColor; btnLoad.ForeColor = themeColor;
            btnQuickLoad.BackColor = themeColor; btnQuickLoad.ForeColor = themeColor;
            btnDelete.BackColor = themeColor; btnDelete.ForeColor = themeColor;
            btnAdd.BackColor = themeColor; btnAdd.ForeColor = themeColor;
            panelBottom.BackColor = themeDarkColor;
            BackColor = themeColor;
        }
    }
}
