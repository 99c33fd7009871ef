/*
 * Holds SettingsFolder, the base of all the test classes, and the end-to-end tests of MainForm.
 * Each test writes exe.xml and dll.xml into its own module folder and starts the window. It then
 * drives the window through ExplorerBarEvent, the tool strip buttons and controls found by type,
 * Name or text, and checks the lists, tab captions and saved files. Parallel runs are turned off
 * because SettingsFolder sets a process-wide environment variable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraNavBar;
using ModuleToolX;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModuleToolX.Tests
{
    /// <summary>
    /// Points the settings and backup folders at a fresh folder of the test's own: the app-data
    /// path is made to hold the program's product name and version, where mtxTools cuts it.
    /// </summary>
    public class SettingsFolder
    {
        public readonly string ModuleDirectory;
        public readonly string BackupDirectory;

        /// <summary>
        /// Example: for the root "&lt;temp&gt;/mtx-&lt;guid&gt;", XDG_CONFIG_HOME becomes
        /// "&lt;root&gt;/&lt;product&gt;/&lt;version&gt;", backups are expected in
        /// "&lt;root&gt;/&lt;product&gt;/Backup" and the launch files in
        /// "&lt;root&gt;/Microsoft/FSX".
        /// </summary>
        public SettingsFolder()
        {
            Assembly program = typeof(MainForm).Assembly;
            string product = program.GetCustomAttribute<AssemblyProductAttribute>().Product;
            string version = program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            // A new GUID for each test instance keeps each test's files apart.
            string root = Path.Combine(Path.GetTempPath(), "mtx-" + Guid.NewGuid().ToString("N"));
            // Environment variables are process-wide, which is why the assembly attribute above
            // disables parallel test runs.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, product, version));
            ModuleDirectory = Path.Combine(root, "Microsoft", "FSX");
            BackupDirectory = Path.Combine(root, product, "Backup");
        }

        /// <summary>
        /// One exe module, Tracker, whose command line "-quiet" shows in the list's fifth column.
        /// </summary>
        public const string ExeXml =
            "<SimBase.Document Type=\"Launch\" version=\"1,0\"><Filename>exe.xml</Filename><Disabled>False</Disabled>" +
            "<Launch.ManualLoad>False</Launch.ManualLoad>" +
            "<Launch.Addon><Name>Tracker</Name><Disabled>False</Disabled><ManualLoad>False</ManualLoad>" +
            "<Path>Modules\\Tracker.exe</Path><CommandLine>-quiet</CommandLine></Launch.Addon></SimBase.Document>";

        /// <summary>
        /// Three dll modules, A, B and C, that give only Name and Path, so their other fields take
        /// their defaults.
        /// </summary>
        public const string DllXml =
            "<SimBase.Document Type=\"Launch\" version=\"1,0\"><Filename>dll.xml</Filename><Disabled>False</Disabled>" +
            "<Launch.ManualLoad>False</Launch.ManualLoad>" +
            "<Launch.Addon><Name>A</Name><Path>a.dll</Path></Launch.Addon>" +
            "<Launch.Addon><Name>B</Name><Path>b.dll</Path></Launch.Addon>" +
            "<Launch.Addon><Name>C</Name><Path>c.dll</Path></Launch.Addon></SimBase.Document>";

        public void Write(string fileName, string xml)
        {
            // The fresh root does not exist yet, so the folder is created before the write.
            Directory.CreateDirectory(ModuleDirectory);
            File.WriteAllText(Path.Combine(ModuleDirectory, fileName), xml);
        }

        /// <summary>
        /// Creates and shows the main window, as Program does.
        /// </summary>
        public static MainForm Start()
        {
            // Show rather than Application.Run keeps control in the test. There is no message
            // loop, so tests that wait on the window pump messages themselves.
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        public static string[] Names(ListView listView)
        {
            // Row captions in display order.
            return listView.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        public static IEnumerable<T> Find<T>(Control root)
        {
            // Depth-first: each control is yielded before its own children, so results follow the
            // order of the Controls collections.
            foreach (Control child in root.Controls)
            {
                if (child is T)
                {
                    // A Control cannot be cast straight to an unconstrained T, so the cast goes
                    // through object.
                    yield return (T)(object)child;
                }
                foreach (T found in Find<T>(child))
                {
                    yield return found;
                }
            }
        }
    }

    public class MainFormTests : SettingsFolder
    {
        [Fact]
        public void StartHostsEveryWindowInTheDockPanel()
        {
            MainForm form = Start();

            // Each window sits inside the dock panel exactly once, and no document is active
            // before any load.
            Assert.Single(Find<ExplorerBarForm>(form.dockPanel));
            Assert.Single(Find<XMLFileInfoForm>(form.dockPanel));
            Assert.Single(Find<BackupForm>(form.dockPanel));
            Assert.Single(Find<PropertyGrid>(form.dockPanel));
            Assert.Null(form.dockPanel.ActiveDocument);
            string[] links = Find<LinkLabel>(form.dockPanel).Where(l => l.Enabled).Select(l => l.Text).ToArray();
            Assert.Equal(new[] { "Load FSX Files" }, links);
            // The strip is matched by Name because BackupForm holds a tool strip of its own.
            ToolStrip toolStrip = Find<ToolStrip>(form).First(t => t.Name == "toolStrip");
            Assert.Equal(new[] { "Module Up", "Module Down" }, toolStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
        }

        private MainForm LoadBoth()
        {
            Write("exe.xml", ExeXml);
            Write("dll.xml", DllXml);
            MainForm form = Start();
            // Loads exe and then dll, so the dll tab is active afterwards.
            form.ExplorerBarEvent("Load FSX Files");
            return form;
        }

        private static XMLDocForm Document(MainForm form, string tabText)
        {
            // StartsWith lets a tab still be found after it gains a trailing "*" for a change.
            return Find<XMLDocForm>(form.dockPanel).Single(d => d.TabText.StartsWith(tabText));
        }

        private static int Selected(XMLDocForm document)
        {
            return document.listView.SelectedIndices[0];
        }

        /// <summary>
        /// Searches only the main tool strip, by button text.
        /// </summary>
        private static ToolStripItem Button(MainForm form, string text)
        {
            return Find<ToolStrip>(form).Single(t => t.Name == "toolStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        [Fact]
        public void LoadListsBothFilesWithTheirColumnsAndSelectsTheFirstRow()
        {
            MainForm form = LoadBoth();

            XMLDocForm exe = Document(form, "FSX exe.xml");
            XMLDocForm dll = Document(form, "FSX dll.xml");
            Assert.Equal(new[] { "Tracker" }, Names(exe.listView));
            // The exe list carries a fifth column for the command line, which the dll list lacks.
            Assert.Equal("-quiet", exe.listView.Items[0].SubItems[4].Text);
            Assert.Equal("Command Line", exe.listView.Columns[4].Text);
            Assert.Equal(4, dll.listView.Columns.Count);
            Assert.Equal(new[] { "A", "B", "C" }, Names(dll.listView));
            Assert.Equal(0, Selected(dll));
            Assert.Same(dll, form.dockPanel.ActiveDocument);
            // The dll tab was shown last, so its first module is what the shared grid displays.
            Assert.Same(dll.FSXAddOn.AddOn[0], Find<PropertyGrid>(form.dockPanel).Single().SelectedObject);
        }

        [Fact]
        public void PropertyChangeRefillsTheRowAndMarksTheTab()
        {
            MainForm form = LoadBoth();
            XMLDocForm dll = Document(form, "FSX dll.xml");
            PropertyGrid grid = Find<PropertyGrid>(form.dockPanel).Single();

            // Setting the value through the descriptor raises no grid event, so the test raises
            // PropertyValueChanged itself by reflection.
            TypeDescriptor.GetProperties(grid.SelectedObject)["Name"].SetValue(grid.SelectedObject, "Renamed");
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(null, "A") });

            // The edited row is refilled, and only the dll tab gains the "*" mark.
            Assert.Equal(new[] { "Renamed", "B", "C" }, Names(dll.listView));
            Assert.Equal("FSX dll.xml*", dll.TabText);
            Assert.Equal("FSX exe.xml", Document(form, "FSX exe.xml").TabText);
        }

        [Fact]
        public void PathIsEditedWithTheFileDialogFilteredToExeAndDll()
        {
            PropertyDescriptor path = TypeDescriptor.GetProperties(typeof(FSModule))["Path"];

            // The Path property uses the file-name editor, with a filter that offers exe and dll
            // files.
            Assert.IsType<FileNameEditor>(path.GetEditor(typeof(UITypeEditor)));
            Assert.Equal("*.exe |*.exe|*.dll |*.dll", ((FileNameEditor.FilterAttribute)path.Attributes[typeof(FileNameEditor.FilterAttribute)]).Filter);

            // A module whose Path is not yet set opens the dialog too; Cancel keeps it unset.
            MainForm form = LoadBoth();
            PropertyGrid grid = Find<PropertyGrid>(form.dockPanel).Single();
            ((FSModule)grid.SelectedObject)._path = null;
            grid.Refresh();
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            ITypeDescriptorContext item = (ITypeDescriptorContext)Items(root).Single(i => i.Label == "Path");
            // The dialog blocks the test thread. A WinForms timer still ticks inside the dialog's
            // own loop, so after half a second it closes the topmost open form, and the editor
            // then returns null.
            using (Timer cancel = new Timer { Interval = 500 })
            {
                cancel.Tick += delegate { cancel.Stop(); Application.OpenForms[Application.OpenForms.Count - 1].Close(); };
                cancel.Start();

                // The grid item serves as both the context and the service provider.
                Assert.Null(((UITypeEditor)path.GetEditor(typeof(UITypeEditor))).EditValue(item, item, null));
            }
        }

        private static IEnumerable<GridItem> Items(GridItem item)
        {
            // Returns the item itself, then all its descendants depth-first.
            return new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(Items));
        }

        [Fact]
        public void AddAppendsASelectedModuleToTheActiveDocument()
        {
            MainForm form = LoadBoth();
            XMLDocForm dll = Document(form, "FSX dll.xml");

            // Add goes to the active dll document: there are now four modules, the new one is
            // selected at index 3, the tab is marked changed, and Down is off because the new
            // module is the last row.
            form.ExplorerBarEvent("Add");

            Assert.Equal(4, dll.FSXAddOn.AddOn.Count);
            Assert.Equal(3, Selected(dll));
            Assert.Equal("FSX dll.xml*", dll.TabText);
            Assert.False(Button(form, "Module Down").Enabled);
        }

        [Fact]
        public void DeleteRemovesTheModuleAndMarksTheTab()
        {
            MainForm form = LoadBoth();
            XMLDocForm dll = Document(form, "FSX dll.xml");

            // Deleting index 1 removes B from both the list and the model.
            dll.FSXAddOn.DeleteModule(1, dll.listView);

            Assert.Equal(new[] { "A", "C" }, Names(dll.listView));
            Assert.Equal(new[] { "A", "C" }, dll.FSXAddOn.AddOn.Cast<FSModule>().Select(m => m.Name));
            Assert.Equal("FSX dll.xml*", dll.TabText);
        }

        [Fact]
        public void UpAndDownSwapTheSelectedModuleAndFollowTheFirstAndLastRows()
        {
            MainForm form = LoadBoth();
            XMLDocForm dll = Document(form, "FSX dll.xml");
            ToolStripItem up = Button(form, "Module Up");
            ToolStripItem down = Button(form, "Module Down");
            // After the load, row A is selected, so Up starts off and Down starts on.
            Assert.False(up.Enabled);
            Assert.True(down.Enabled);

            // Trace: A, B, C with A selected becomes B, A, C with A at index 1. A second Down
            // gives B, C, A and turns Down off. Two Ups bring A back to index 0 and turn Up off.
            down.PerformClick();
            Assert.Equal(new[] { "B", "A", "C" }, Names(dll.listView));
            Assert.Equal(1, Selected(dll));
            Assert.Equal("FSX dll.xml*", dll.TabText);
            Assert.True(up.Enabled);

            down.PerformClick();
            Assert.Equal(new[] { "B", "C", "A" }, Names(dll.listView));
            Assert.False(down.Enabled);

            up.PerformClick();
            up.PerformClick();
            Assert.Equal(new[] { "A", "B", "C" }, Names(dll.listView));
            Assert.Equal(0, Selected(dll));
            Assert.False(up.Enabled);
        }

        [Fact]
        public void InfoPanelFlagsReachTheSavedFileOfTheActiveDocument()
        {
            MainForm form = LoadBoth();
            CheckBox disabled = Find<CheckBox>(form.dockPanel).Single(c => c.Text == "Disabled");

            // Invokes the protected click handler, which toggles the box as a user click would;
            // the change reaches only the active dll document.
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(disabled, new object[] { EventArgs.Empty });
            Assert.Equal("FSX dll.xml*", Document(form, "FSX dll.xml").TabText);
            form.ExplorerBarEvent("Save All");

            // Only dll.xml is saved with Disabled set to True; exe.xml keeps False.
            Assert.Equal("True", XDocument.Load(Path.Combine(ModuleDirectory, "dll.xml")).Root.Element("Disabled").Value);
            Assert.Equal("False", XDocument.Load(Path.Combine(ModuleDirectory, "exe.xml")).Root.Element("Disabled").Value);
        }

        [Fact]
        public void SaveAllBacksUpAndWritesXmlThatLoadsBackTheSameModules()
        {
            MainForm form = LoadBoth();
            // Adds a module to the active dll document so that Save All has a change to write.
            form.ExplorerBarEvent("Add");
            XMLDocForm dll = Document(form, "FSX dll.xml");

            form.ExplorerBarEvent("Save All");

            // Saving clears the "*" mark and leaves one backup of each file.
            Assert.Equal("FSX dll.xml", dll.TabText);
            Assert.Single(Directory.GetFiles(BackupDirectory, "dll_*.xml"));
            Assert.Single(Directory.GetFiles(BackupDirectory, "exe_*.xml"));
            // A second window in the same settings folder loads the saved files: the added module
            // comes after A, B and C, and Tracker's command line survives.
            MainForm reloaded = Start();
            reloaded.ExplorerBarEvent("Load FSX Files");
            Assert.Equal(new[] { "A", "B", "C", "New Module" }, Names(Document(reloaded, "FSX dll.xml").listView));
            Assert.Equal("-quiet", Document(reloaded, "FSX exe.xml").listView.Items[0].SubItems[4].Text);
        }
    }
}
