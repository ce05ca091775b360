/*
 * Tests drive Form1 end to end with xUnit: each test builds .cpk files in its own temporary folder
 * and settings, configs or icons beside the test host's exe, then starts the form through Start so
 * Form1_Load reads them. Private fields and handlers are reached by reflection through Get and
 * Call. Modal dialogs are answered by the timer that Answer sets up, which must happen before the
 * click that opens them, since that click only returns once its dialogs close. Dispose removes the
 * temporary folder and everything written beside the exe, so the next test starts from nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PES_2018_Mod_Manager;
using Xunit;

namespace ModManager.Tests
{
    /// <summary>
    /// Drives Form1 as the program does: settings.cfg, configs\ and icons\ beside the test host's
    /// exe, a temporary folder of .cpk files, and dialogs answered from a WinForms timer.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Shared by every test instance: settings.cfg, configs\ and icons\ all live here, so each
        /// test depends on the previous test's Dispose having cleared them.
        /// </summary>
        static readonly string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// A fresh random folder for each test instance, since xUnit builds a new instance per
        /// test; it is the path every settings.cfg written by Start points at.
        /// </summary>
        readonly string mods = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// The action buttons the tests expect enabled exactly when a usable mods folder has been
        /// chosen.
        /// </summary>
        static readonly string[] six = { "btnGenerate", "btnSave", "btnLoad", "btnQuickLoad", "btnDelete", "btnAdd" };
        Form1 form;
        Timer timer;

        public Form1Tests()
        {
            Directory.CreateDirectory(mods);
        }

        /// <summary>
        /// The timer goes first so no tick fires against a disposed form. The exists checks are
        /// needed because Directory.Delete throws on a missing folder, while File.Delete does not.
        /// </summary>
        public void Dispose()
        {
            if (timer != null) timer.Dispose();
            if (form != null) form.Dispose();
            Directory.Delete(mods, true);
            File.Delete(Path.Combine(exeDir, "settings.cfg"));
            foreach (string dir in new[] { "configs", "icons" })
            {
                if (Directory.Exists(Path.Combine(exeDir, dir))) Directory.Delete(Path.Combine(exeDir, dir), true);
            }
        }

        /// <summary>
        /// Writes a zero-filled file; only its name and size matter here, e.g. 3670016 bytes is 3.5
        /// MiB for the size line.
        /// </summary>
        void Cpk(string name, int bytes)
        {
            File.WriteAllBytes(Path.Combine(mods, name), new byte[bytes]);
        }

        /// <summary>
        /// Writes settings.cfg (none when null), then constructs and shows Form1 so that
        /// Form1_Load runs.
        /// </summary>
        void Start(string settings = "theme=default")
        {
            // The old form is disposed so that each Start reads settings.cfg again through a new
            // Form1_Load.
            if (form != null) form.Dispose();
            File.Delete(Path.Combine(exeDir, "settings.cfg"));
            // With the defaults this writes "path=<mods>" then "theme=default"; passing null
            // leaves no settings file at all.
            if (settings != null) File.WriteAllText(Path.Combine(exeDir, "settings.cfg"), "path=" + mods + "\n" + settings + "\n");
            form = new Form1();
            form.Show();
        }

        /// <summary>
        /// Reads a private instance field by name; the cast throws if the field holds another type.
        /// </summary>
        T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Invokes a private instance handler; args must match its parameters, and any exception it
        /// throws arrives wrapped in a TargetInvocationException.
        /// </summary>
        void Call(string method, params object[] args)
        {
            typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        void Click(string control)
        {
            Get<Button>(control).PerformClick();
        }

        /// <summary>
        /// Writes a saved configuration: configs\name.cfg with the given lines and configs\name.bin.
        /// </summary>
        void Config(string name, byte[] bin, params string[] lines)
        {
            // CreateDirectory does nothing when the folder already exists, so several
            // configurations can be written in a row.
            Directory.CreateDirectory(Path.Combine(exeDir, "configs"));
            File.WriteAllLines(Path.Combine(exeDir, "configs", name + ".cfg"), lines);
            File.WriteAllBytes(Path.Combine(exeDir, "configs", name + ".bin"), bin);
        }

        /// <summary>
        /// First throws if the dialog has no button with that exact text.
        /// </summary>
        static Action<Form> Press(string button)
        {
            return dialog => dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// DpFileList.bin records for the names in file order, ids counting down from firstId: 4 zero
        /// bytes, the id, 11 zero bytes, the name padded with zeros to 32 bytes.
        /// </summary>
        static byte[] Records(int firstId, params string[] names)
        {
            // Each record is 48 bytes. For Records(2, "a.cpk", "b.cpk") byte 4 is 2 with "a.cpk"
            // from byte 16, and byte 52 is 1 with "b.cpk" from byte 64. The id is cast to one
            // byte, and names are expected to fit in 32 bytes.
            byte[] records = new byte[48 * names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                records[48 * i + 4] = (byte)(firstId - i);
                Encoding.ASCII.GetBytes(names[i]).CopyTo(records, 48 * i + 16);
            }
            return records;
        }

        void RightClick(string name)
        {
            // The handler gets the item focused and a right-button event one pixel inside its
            // bounds, as a real right click on that row would deliver.
            ListViewItem item = Item(name);
            List.FocusedItem = item;
            Call("listMods_MouseClick", List, new MouseEventArgs(MouseButtons.Right, 1, item.Bounds.X + 1, item.Bounds.Y + 1, 0));
        }

        string[] Lines(string file)
        {
            return File.ReadAllLines(Path.Combine(exeDir, file));
        }

        ListView List
        {
            get { return Get<ListView>("listMods"); }
        }

        /// <summary>
        /// Single throws when the name is missing or listed twice, so a duplicated entry fails the
        /// test here.
        /// </summary>
        ListViewItem Item(string name)
        {
            return List.Items.Cast<ListViewItem>().Single(i => i.Text == name);
        }

        string[] Names()
        {
            // Sorted so that assertions do not depend on the order in which the list shows its
            // items.
            return List.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n).ToArray();
        }

        Button[] Buttons(string dialog)
        {
            // Leaves only the per-configuration buttons of a dialog form, dropping its Cancel
            // button.
            return Get<Form>(dialog).Controls.OfType<Button>().Where(b => b.Text != "Cancel").ToArray();
        }

        /// <summary>
        /// Answers the modal dialogs that open from now on, one step each in the order they open: a
        /// DialogResult closes the dialog with it, an Action works the dialog's controls. Returns the
        /// answered dialogs' captions.
        /// </summary>
        List<string> Answer(params object[] steps)
        {
            // The previous timer is disposed so that a queue left over from an earlier Answer
            // cannot answer the new dialogs.
            if (timer != null) timer.Dispose();
            var captions = new List<string>();
            var queue = new Queue<object>(steps);
            Form last = null;
            // A WinForms timer ticks on the UI thread, and that includes the message loop a modal
            // dialog runs, which is why it can reach dialogs while Click is still blocked.
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                // Comparing with last keeps a dialog that is still closing from taking a second
                // step; the same dialog can be answered again after another one has been answered
                // in between, as in the delete test.
                if (top == null || top == last || queue.Count == 0) return;
                last = top;
                captions.Add(top.Text);
                object step = queue.Dequeue();
                // Setting DialogResult on a modal form closes it. Actions are posted with
                // BeginInvoke so they run after this tick returns, because they may open a further
                // modal dialog that would otherwise block inside the tick.
                if (step is DialogResult) top.DialogResult = (DialogResult)step;
                else top.BeginInvoke((Action<Form>)step, top);
            };
            timer.Start();
            // The list is filled later, as dialogs open, and is meant to be read after the click
            // that opened them returns.
            return captions;
        }

        [Fact]
        public void StartListsTheFolderAppliesTheThemeAndEnablesActions()
        {
            Cpk("a_kits.cpk", 10);
            Cpk("b_balls.cpk", 10);
            // The .txt file must not appear, so the expected names show that only .cpk files are
            // listed.
            File.WriteAllText(Path.Combine(mods, "readme.txt"), "");
            Start("theme=green");
            Assert.Equal(new[] { "a_kits.cpk", "b_balls.cpk" }, Names());
            Assert.Equal(Color.FromArgb(48, 147, 0), form.BackColor);
            Assert.Equal(Color.FromArgb(3, 125, 0), Get<Panel>("panelTop").BackColor);
            Assert.All(six, b => Assert.True(Get<Button>(b).Enabled));
            Assert.False(Get<Label>("lblNoCpk").Visible);

            // No settings file at all: the list stays empty and every action button is disabled.
            Start(null);
            Assert.Empty(List.Items);
            Assert.All(six, b => Assert.False(Get<Button>(b).Enabled));

            // An empty folder shows lblNoCpk, which stayed hidden while files were present.
            foreach (string file in Directory.GetFiles(mods)) File.Delete(file);
            Start();
            Assert.True(Get<Label>("lblNoCpk").Visible);

            // A saved folder that no longer exists starts as if none was chosen.
            Directory.Delete(mods, true);
            Start();
            Assert.All(six, b => Assert.False(Get<Button>(b).Enabled));
            Directory.CreateDirectory(mods);
        }

        [Fact]
        public void StatusLineSumsOnlyTheCheckedFiles()
        {
            // Checked total is 3670016 + 100 = 3670116 bytes, about 3.5 MiB. The expected "3MB"
            // means the size is shown in whole megabytes with the fraction dropped.
            Cpk("a_kits.cpk", 3670016);
            Cpk("b_balls.cpk", 1048576);
            Cpk("c_faces.cpk", 100);
            Start();
            Item("a_kits.cpk").Checked = true;
            Item("c_faces.cpk").Checked = true;
            Assert.Equal("Selected: 2; Total size: 3MB", Get<Label>("lblItemsInfo").Text);
            Item("a_kits.cpk").Checked = false;
            Item("c_faces.cpk").Checked = false;
            Assert.Equal("Selected: 0; Total size: 0MB", Get<Label>("lblItemsInfo").Text);
        }

        [Fact]
        public void ContextMenuChecksTheSelectionAndAllInCheckingOrder()
        {
            Cpk("a.cpk", 1);
            Cpk("b.cpk", 1);
            Cpk("c.cpk", 1);
            Start();
            // Selects c before a, so the check applies to the selection, not to a single clicked
            // item.
            Item("c.cpk").Selected = true;
            Item("a.cpk").Selected = true;
            ToolStripMenuItem check = Get<ToolStripMenuItem>("checkToolStripMenuItem");
            check.PerformClick();
            Assert.True(Item("a.cpk").Checked && Item("c.cpk").Checked && !Item("b.cpk").Checked);
            // A right click on a checked item is expected to turn the menu text to "Uncheck".
            RightClick("a.cpk");
            Assert.Equal("Uncheck", check.Text);
            check.PerformClick();
            Assert.Empty(List.CheckedItems);
            // Checking c and then a makes the installed order c, a; Check All then appends the
            // unchecked b as the third entry.
            Item("c.cpk").Checked = true;
            Item("a.cpk").Checked = true;

            ToolStripMenuItem checkAll = Get<ToolStripMenuItem>("checkAllToolStripMenuItem");
            checkAll.PerformClick();
            Assert.Equal("b.cpk", Get<List<string>>("installed")[2]);
            Assert.Equal("Uncheck All", checkAll.Text);
            // Three 1-byte files add up to 0MB once the fraction is dropped.
            Assert.Equal("Selected: 3; Total size: 0MB", Get<Label>("lblItemsInfo").Text);

            checkAll.PerformClick();
            Assert.Empty(Get<List<string>>("installed"));
            Assert.Equal("Check All", checkAll.Text);
        }

        [Fact]
        public void DeletingTheLastListedConfigurationKeepsTitlesAndCancelInPlace()
        {
            // Two configurations with an empty 48-byte list each, so the delete dialog gets two
            // buttons.
            Config("one", new byte[48], "a.cpk");
            Config("two", new byte[48], "a.cpk");
            Start();
            // The button order comes from Form1, so the last listed name is looked up instead of
            // being assumed.
            string deleted = Buttons("formDelConfig").Last().Text;
            string kept = deleted == "one" ? "two" : "one";
            // One step each: pick the configuration in the delete dialog, confirm with Yes, then
            // Cancel the delete dialog when it shows again.
            Answer(Press(deleted), DialogResult.Yes, Press("Cancel"));
            Click("btnDelete");
            Assert.False(File.Exists(Path.Combine(exeDir, "configs", deleted + ".cfg")));
            Assert.False(File.Exists(Path.Combine(exeDir, "configs", deleted + ".bin")));
            Assert.True(File.Exists(Path.Combine(exeDir, "configs", kept + ".bin")));
            foreach (string dialog in new[] { "Load", "QuickLoad", "Del" })
            {
                Assert.Equal(new[] { kept }, Buttons("form" + dialog + "Config").Select(b => b.Text));
                // With one configuration left, the title stays at the origin, its button at y 30
                // and Cancel at y 60, one 30-pixel row each.
                Assert.Equal(Point.Empty, Get<Label>("lbl" + dialog + "Title").Location);
                Assert.Equal(new Point(0, 60), Get<Button>("btn" + dialog + "Cancel").Location);
            }

            // Deleting the first listed moves the later button up a row.
            Config("three", new byte[48], "a.cpk");
            Start();
            Answer(Press(Buttons("formDelConfig").First().Text), DialogResult.Yes, Press("Cancel"));
            Click("btnDelete");
            foreach (string dialog in new[] { "Load", "QuickLoad", "Del" })
            {
                // Deleting the first of the two remaining buttons must move the other one up into
                // the first row.
                Assert.Equal(new Point(0, 30), Buttons("form" + dialog + "Config").Single().Location);
                Assert.Equal(new Point(0, 60), Get<Button>("btn" + dialog + "Cancel").Location);
            }
        }

        [Fact]
        public void ChoosingAFolderListsItSavesItAndEnablesActions()
        {
            Cpk("a.cpk", 1);
            Start(null);
            // SelectedPath is set in advance, so answering OK stands for choosing this folder.
            Get<FolderBrowserDialog>("folderBrowser").SelectedPath = mods;
            Answer(DialogResult.OK);
            Click("btnSelectFolder");
            Assert.Equal(new[] { "a.cpk" }, Names());
            // Choosing a folder rewrites settings.cfg with the new path and the current theme.
            Assert.Equal(new[] { "path=" + mods, "theme=default" }, Lines("settings.cfg"));
            Assert.All(six, b => Assert.True(Get<Button>(b).Enabled));
        }

        [Fact]
        public void ChoosingAFolderAgainKeepsOneButtonPerConfigurationAndEmptiesSetPriority()
        {
            Cpk("a.cpk", 1);
            Config("one", new byte[48], "a.cpk");
            Start();
            Item("a.cpk").Checked = true;
            Get<FolderBrowserDialog>("folderBrowser").SelectedPath = mods;
            Answer(DialogResult.OK);
            Click("btnSelectFolder");
            foreach (string dialog in new[] { "Load", "QuickLoad", "Del" })
            {
                // Reselecting the folder must rebuild the dialogs with still only one button per
                // configuration, rows at y 30 and y 60.
                Assert.Equal(new Point(0, 30), Buttons("form" + dialog + "Config").Single().Location);
                Assert.Equal(new Point(0, 60), Get<Button>("btn" + dialog + "Cancel").Location);
            }
            Assert.Empty(Get<ToolStripMenuItem>("setPriorityToolStripMenuItem").DropDownItems);

            Item("a.cpk").Checked = true;
            // The captions assertion expects only the save dialog and "Success" to open, so the No
            // and OK steps stay unused in the queue.
            List<string> captions = Answer((Action<Form>)(dialog =>
            {
                dialog.Controls.OfType<TextBox>().Single().Text = "two";
                Press("Save")(dialog);
            }), DialogResult.OK, DialogResult.No, DialogResult.OK);
            Click("btnSave");
            Assert.Equal(new[] { "Save configuration", "Success" }, captions);
        }

        [Fact]
        public void SetPriorityMovesTheItemAndTicksItsPosition()
        {
            foreach (string name in new[] { "a.cpk", "b.cpk", "c.cpk", "d.cpk" }) Cpk(name, 1);
            Start();
            foreach (string name in new[] { "a.cpk", "b.cpk", "c.cpk" }) Item(name).Checked = true;
            ToolStripMenuItem setPriority = Get<ToolStripMenuItem>("setPriorityToolStripMenuItem");
            // c is the third checked file, so the third entry of the Set Priority submenu is
            // expected to be ticked.
            RightClick("c.cpk");
            Assert.True(((ToolStripMenuItem)setPriority.DropDownItems[2]).Checked);
            // Choosing the first position turns a, b, c into c, b, a, which means c and a trade
            // places.
            setPriority.DropDownItems[0].PerformClick();
            Assert.Equal(new[] { "c.cpk", "b.cpk", "a.cpk" }, Get<List<string>>("installed"));
            RightClick("c.cpk");
            Assert.True(((ToolStripMenuItem)setPriority.DropDownItems[0]).Checked);
            Assert.False(((ToolStripMenuItem)setPriority.DropDownItems[2]).Checked);

            // d is unchecked, so Set Priority is expected to be disabled for it.
            RightClick("d.cpk");
            Assert.False(setPriority.Enabled);
        }

        [Fact]
        public void ChangeIconSavesTheCategoryForTheNextStart()
        {
            Cpk("a.cpk", 1);
            Cpk("b.cpk", 1);
            Start();
            Item("a.cpk").Selected = true;
            // Setting kit and then ball on a leaves a only in ball.cfg, and no kit.cfg file
            // remains.
            Get<ToolStripMenuItem>("kitToolStripMenuItem").PerformClick();
            Get<ToolStripMenuItem>("ballToolStripMenuItem").PerformClick();
            Assert.Equal(1, Item("a.cpk").ImageIndex);
            Assert.Equal(new[] { "a.cpk" }, Lines(Path.Combine("icons", "ball.cfg")));
            Assert.False(File.Exists(Path.Combine(exeDir, "icons", "kit.cfg")));

            // The restart shows that the icon category is read back from icons\ at load, while b
            // keeps image 0.
            Start();
            Assert.Equal(1, Item("a.cpk").ImageIndex);
            Assert.Equal(0, Item("b.cpk").ImageIndex);
            Item("a.cpk").Selected = true;
            // Default takes a out of every category, and the emptied ball.cfg is removed.
            Get<ToolStripMenuItem>("defaultToolStripMenuItem").PerformClick();
            Assert.Equal(0, Item("a.cpk").ImageIndex);
            Assert.False(File.Exists(Path.Combine(exeDir, "icons", "ball.cfg")));
        }

        [Fact]
        public void GenerateWritesCheckedFilesLastPriorityFirstAndBacksUpTheOldList()
        {
            Cpk("a.cpk", 1);
            Cpk("b.cpk", 1);
            string bin = Path.Combine(mods, "DpFileList.bin");
            Start();
            List<string> captions = Answer(DialogResult.OK);
            Click("btnGenerate");
            // With nothing checked, Generate only shows the message and writes no list.
            Assert.Equal(new[] { "No CPK Checked" }, captions);
            Assert.False(File.Exists(bin));

            File.WriteAllBytes(bin, new byte[] { 1, 2, 3 });
            Item("b.cpk").Checked = true;
            // Checking b and then a gives the installed order b, a. The list is written from the
            // end, a with id 2 and then b with id 1, so ids count down from the number of checked
            // files.
            Item("a.cpk").Checked = true;
            Answer(DialogResult.OK);
            Click("btnGenerate");
            Assert.Equal(Records(2, "a.cpk", "b.cpk"), File.ReadAllBytes(bin));
            // The previous DpFileList.bin is kept byte for byte as DpFileList.bin.BACKUP.
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(bin + ".BACKUP"));
        }

        [Fact]
        public void AddPrependsCheckedFilesWithIdsAboveTheFirst()
        {
            Cpk("a.cpk", 1);
            Cpk("b.cpk", 1);
            string bin = Path.Combine(mods, "DpFileList.bin");
            Start();
            Item("a.cpk").Checked = true;
            Item("b.cpk").Checked = true;
            List<string> captions = Answer(DialogResult.OK);
            Click("btnAdd");
            // Add needs an existing DpFileList.bin and refuses with this message when there is
            // none.
            Assert.Equal(new[] { "No DpFileList.bin found" }, captions);

            // The old list has ids 3, 2 and 1. New records start one id per added file above the
            // first, 3 + 2 = 5, so b gets 5 and a gets 4, and they are put in front of the
            // unchanged old bytes.
            byte[] old = Records(3, "x.cpk", "y.cpk", "z.cpk");
            File.WriteAllBytes(bin, old);
            Answer(DialogResult.OK);
            Click("btnAdd");
            Assert.Equal(Records(5, "b.cpk", "a.cpk").Concat(old), File.ReadAllBytes(bin));
        }

        [Fact]
        public void SaveWritesTheConfigurationAndAddsItsButtons()
        {
            Cpk("a.cpk", 1);
            Cpk("b.cpk", 1);
            Start();
            Item("b.cpk").Checked = true;
            Item("a.cpk").Checked = true;
            Answer((Action<Form>)(dialog =>
            {
                dialog.Controls.OfType<TextBox>().Single().Text = "one";
                Press("Save")(dialog);
            }), DialogResult.OK);
            Click("btnSave");
            // The .cfg keeps the checking order b, a, while the .bin is built like Generate's
            // list.
            Assert.Equal(new[] { "b.cpk", "a.cpk" }, Lines(Path.Combine("configs", "one.cfg")));
            Assert.Equal(Records(2, "a.cpk", "b.cpk"), File.ReadAllBytes(Path.Combine(exeDir, "configs", "one.bin")));
            foreach (string dialog in new[] { "formLoadConfig", "formQuickLoadConfig", "formDelConfig" })
            {
                Assert.Equal(new[] { "one" }, Buttons(dialog).Select(b => b.Text));
            }
        }

        [Fact]
        public void SaveRefusesAnEmptyNameAndReplacesAUsedOneOnEnter()
        {
            Cpk("a.cpk", 1);
            // A configuration named "one" already exists with one old name and an empty list, so
            // the second save must replace it.
            Config("one", new byte[0], "old.cpk");
            Start();
            List<string> captions = Answer(DialogResult.OK);
            Click("btnSave");
            Assert.Equal(new[] { "No CPK checked" }, captions);

            Item("a.cpk").Checked = true;
            // Steps: Save with an empty name, close the error, type "one" and press Enter, agree
            // with Yes to replace, then close Success.
            captions = Answer(Press("Save"), DialogResult.OK, (Action<Form>)(dialog =>
            {
                TextBox name = dialog.Controls.OfType<TextBox>().Single();
                name.Text = "one";
                Call("pressedEnter", name, new KeyEventArgs(Keys.Return));
            }), DialogResult.Yes, DialogResult.OK);
            Click("btnSave");
            Assert.Equal(new[] { "Save configuration", "Error: empty configuration name", "Save configuration", "Name already used", "Success" }, captions);
            Assert.Equal(new[] { "a.cpk" }, Lines(Path.Combine("configs", "one.cfg")));
            Assert.Equal(Records(1, "a.cpk"), File.ReadAllBytes(Path.Combine(exeDir, "configs", "one.bin")));
            // Replacing "one" must not add a second button for it.
            Assert.Single(Buttons("formLoadConfig"));
        }

        [Fact]
        public void LoadChecksTheSavedNamesInOrderAndReportsMissingOnes()
        {
            foreach (string name in new[] { "a.cpk", "b.cpk", "c.cpk" }) Cpk(name, 1);
            Start();
            List<string> captions = Answer(DialogResult.OK);
            Click("btnLoad");
            // With no configurations, Load only reports that there is nothing to load.
            Assert.Equal(new[] { "No configurations to load" }, captions);

            // The saved names are b, gone and a; c is checked beforehand to show that loading
            // clears earlier checks.
            Config("one", new byte[0], "b.cpk", "gone.cpk", "a.cpk");
            Start();
            Item("c.cpk").Checked = true;
            captions = Answer(Press("one"), DialogResult.OK);
            Click("btnLoad");
            // The existing names are checked in saved order, and the missing one leads to "Files
            // not found".
            Assert.Equal(new[] { "b.cpk", "a.cpk" }, Get<List<string>>("installed"));
            Assert.False(Item("c.cpk").Checked);
            Assert.Equal(new[] { "Load configuration", "Files not found" }, captions);
        }

        [Fact]
        public void QuickLoadCopiesTheSavedListOverTheGamesList()
        {
            Cpk("a.cpk", 1);
            string bin = Path.Combine(mods, "DpFileList.bin");
            File.WriteAllBytes(bin, new byte[] { 1 });
            Config("one", Records(1, "a.cpk"), "a.cpk");
            Start();
            Answer(Press("one"), DialogResult.OK);
            Click("btnQuickLoad");
            // QuickLoad copies the saved .bin over the game's list as it is and backs up the
            // previous one.
            Assert.Equal(Records(1, "a.cpk"), File.ReadAllBytes(bin));
            Assert.Equal(new byte[] { 1 }, File.ReadAllBytes(bin + ".BACKUP"));
        }

        [Fact]
        public void DroppedCpksAreCopiedAndListedOtherFilesRefused()
        {
            Cpk("a.cpk", 1);
            string outside = Path.Combine(mods, "outside");
            Directory.CreateDirectory(outside);
            File.WriteAllBytes(Path.Combine(outside, "d.cpk"), new byte[2097152]);
            File.WriteAllText(Path.Combine(outside, "notes.txt"), "");
            Start();
            List<string> captions = Answer(DialogResult.OK);
            // One dropped .cpk and one other file, both outside the mods folder.
            var data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(outside, "d.cpk"), Path.Combine(outside, "notes.txt") });
            Call("listMods_DragDrop", List, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
            // Only notes.txt is refused; d.cpk is copied into the folder and listed.
            Assert.Equal(new[] { "File not supported" }, captions);
            Assert.Equal(new[] { "a.cpk", "d.cpk" }, Names());
            Assert.True(File.Exists(Path.Combine(mods, "d.cpk")));
            Assert.False(File.Exists(Path.Combine(mods, "notes.txt")));
            Item("d.cpk").Checked = true;
            // 2097152 bytes is exactly 2 MiB, shown as 2MB.
            Assert.Equal("Selected: 1; Total size: 2MB", Get<Label>("lblItemsInfo").Text);

            // A name already in the folder is refused, and no drop is taken before a folder is chosen.
            captions = Answer(DialogResult.OK, DialogResult.OK);
            Call("listMods_DragDrop", List, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
            Assert.Equal(new[] { "File already exists", "File not supported" }, captions);
            Assert.Equal(new[] { "a.cpk", "d.cpk" }, Names());
            Start(null);
            // The effect starts as None, so the assertion checks that DragEnter, with no folder
            // chosen, does not change it to allow the drop.
            var enter = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Call("listMods_DragEnter", List, enter);
            Assert.Equal(DragDropEffects.None, enter.Effect);
        }

        [Fact]
        public void HeaderDoubleClickCyclesAndSavesTheTheme()
        {
            Start();
            // Starting from the default theme, each double click moves to the next one: orange,
            // green, red, then back to default.
            string[] themes = { "orange", "green", "red", "default" };
            Color[] colours = { Color.FromArgb(237, 112, 0), Color.FromArgb(48, 147, 0), Color.FromArgb(176, 34, 34), Color.FromArgb(0, 160, 210) };
            for (int i = 0; i < themes.Length; i++)
            {
                Call("pictureHeader_DoubleClick", null, EventArgs.Empty);
                Assert.Equal(colours[i], form.BackColor);
                // Each theme change is written to settings.cfg straight away, with the path line
                // kept.
                Assert.Equal(new[] { "path=" + mods, "theme=" + themes[i] }, Lines("settings.cfg"));
            }
        }

        /// <summary>
        /// Mono reports Normal for every window state under Xvfb, so the maximize click is seen by
        /// the layout that resizeWindow recomputes for the current size.
        /// </summary>
        [Fact]
        public void WindowLabelsLayOutAgainAndClose()
        {
            Start();
            // The expected list, button panel and status positions are the layout for a 900×500
            // window.
            form.Size = new Size(900, 500);
            Call("lblMaximize_Click", null, EventArgs.Empty);
            Assert.Equal(new Size(689, 418), List.Size);
            Assert.Equal(new Point(688, 54), Get<Panel>("panelBtns").Location);
            Assert.Equal(new Point(8, 479), Get<Label>("lblItemsInfo").Location);
            Call("lblMinimize_Click", null, EventArgs.Empty);
            // Exit is expected to close the form, which leaves it disposed.
            Call("lblExit_Click", null, EventArgs.Empty);
            Assert.True(form.IsDisposed);
        }
    }
}
