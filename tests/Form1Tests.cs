using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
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
        static readonly string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
        readonly string mods = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Form1 form;
        Timer timer;

        public Form1Tests()
        {
            Directory.CreateDirectory(mods);
        }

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
            if (form != null) form.Dispose();
            File.Delete(Path.Combine(exeDir, "settings.cfg"));
            if (settings != null) File.WriteAllText(Path.Combine(exeDir, "settings.cfg"), "path=" + mods + "\n" + settings + "\n");
            form = new Form1();
            form.Show();
        }

        T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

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
            Directory.CreateDirectory(Path.Combine(exeDir, "configs"));
            File.WriteAllLines(Path.Combine(exeDir, "configs", name + ".cfg"), lines);
            File.WriteAllBytes(Path.Combine(exeDir, "configs", name + ".bin"), bin);
        }

        static Action<Form> Press(string button)
        {
            return dialog => dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        ListView List
        {
            get { return Get<ListView>("listMods"); }
        }

        ListViewItem Item(string name)
        {
            return List.Items.Cast<ListViewItem>().Single(i => i.Text == name);
        }

        string[] Names()
        {
            return List.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n).ToArray();
        }

        Button[] Buttons(string dialog)
        {
            return Get<Form>(dialog).Controls.OfType<Button>().Where(b => b.Text != "Cancel").ToArray();
        }

        string[] Six()
        {
            return new[] { "btnGenerate", "btnSave", "btnLoad", "btnQuickLoad", "btnDelete", "btnAdd" };
        }

        /// <summary>
        /// Answers the modal dialogs that open from now on, one step each in the order they open: a
        /// DialogResult closes the dialog with it, an Action works the dialog's controls. Returns the
        /// answered dialogs' captions.
        /// </summary>
        List<string> Answer(params object[] steps)
        {
            var captions = new List<string>();
            var queue = new Queue<object>(steps);
            Form last = null;
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (top == null || top == last || queue.Count == 0) return;
                last = top;
                captions.Add(top.Text);
                object step = queue.Dequeue();
                if (step is DialogResult) top.DialogResult = (DialogResult)step;
                else top.BeginInvoke((Action<Form>)step, top);
            };
            timer.Start();
            return captions;
        }

        [Fact]
        public void StartListsTheFolderAppliesTheThemeAndEnablesActions()
        {
            Cpk("a_kits.cpk", 10);
            Cpk("b_balls.cpk", 10);
            File.WriteAllText(Path.Combine(mods, "readme.txt"), "");
            Start("theme=green");
            Assert.Equal(new[] { "a_kits.cpk", "b_balls.cpk" }, Names());
            Assert.Equal(Color.FromArgb(48, 147, 0), form.BackColor);
            Assert.Equal(Color.FromArgb(3, 125, 0), Get<Panel>("panelTop").BackColor);
            Assert.All(Six(), b => Assert.True(Get<Button>(b).Enabled));
            Assert.False(Get<Label>("lblNoCpk").Visible);

            Start(null);
            Assert.Empty(List.Items);
            Assert.All(Six(), b => Assert.False(Get<Button>(b).Enabled));

            foreach (string file in Directory.GetFiles(mods)) File.Delete(file);
            Start();
            Assert.True(Get<Label>("lblNoCpk").Visible);
        }

        [Fact]
        public void StatusLineSumsOnlyTheCheckedFiles()
        {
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
            Item("c.cpk").Selected = true;
            Item("a.cpk").Selected = true;
            Get<ToolStripMenuItem>("checkToolStripMenuItem").PerformClick();
            Assert.True(Item("a.cpk").Checked && Item("c.cpk").Checked && !Item("b.cpk").Checked);

            ToolStripMenuItem checkAll = Get<ToolStripMenuItem>("checkAllToolStripMenuItem");
            checkAll.PerformClick();
            Assert.Equal("b.cpk", Get<List<string>>("installed")[2]);
            Assert.Equal("Uncheck All", checkAll.Text);
            Assert.Equal("Selected: 3; Total size: 0MB", Get<Label>("lblItemsInfo").Text);

            checkAll.PerformClick();
            Assert.Empty(Get<List<string>>("installed"));
            Assert.Equal("Check All", checkAll.Text);
        }

        [Fact]
        public void DeletingTheLastListedConfigurationKeepsTitlesAndCancelInPlace()
        {
            Config("one", new byte[48], "a.cpk");
            Config("two", new byte[48], "a.cpk");
            Start();
            string deleted = Buttons("formDelConfig").Last().Text;
            string kept = deleted == "one" ? "two" : "one";
            Answer(Press(deleted), DialogResult.Yes, Press("Cancel"));
            Click("btnDelete");
            Assert.False(File.Exists(Path.Combine(exeDir, "configs", deleted + ".cfg")));
            Assert.False(File.Exists(Path.Combine(exeDir, "configs", deleted + ".bin")));
            Assert.True(File.Exists(Path.Combine(exeDir, "configs", kept + ".bin")));
            foreach (string dialog in new[] { "Load", "QuickLoad", "Del" })
            {
                Assert.Equal(new[] { kept }, Buttons("form" + dialog + "Config").Select(b => b.Text));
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
                Assert.Equal(new Point(0, 30), Buttons("form" + dialog + "Config").Single().Location);
                Assert.Equal(new Point(0, 60), Get<Button>("btn" + dialog + "Cancel").Location);
            }
        }
    }
}
