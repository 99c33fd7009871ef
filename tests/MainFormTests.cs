using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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

        public SettingsFolder()
        {
            Assembly program = typeof(MainForm).Assembly;
            string product = program.GetCustomAttribute<AssemblyProductAttribute>().Product;
            string version = program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            string root = Path.Combine(Path.GetTempPath(), "mtx-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, product, version));
            ModuleDirectory = Path.Combine(root, "Microsoft", "FSX");
            BackupDirectory = Path.Combine(root, product, "Backup");
        }

        public static IEnumerable<T> Find<T>(Control root)
        {
            foreach (Control child in root.Controls)
            {
                if (child is T)
                {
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
            MainForm form = new MainForm();

            Assert.Single(Find<ExplorerBarForm>(form.dockPanel));
            Assert.Single(Find<XMLFileInfoForm>(form.dockPanel));
            Assert.Single(Find<BackupForm>(form.dockPanel));
            Assert.Single(Find<PropertyGrid>(form.dockPanel));
            Assert.Null(form.dockPanel.ActiveDocument);
            string[] links = Find<LinkLabel>(form.dockPanel).Where(l => l.Enabled).Select(l => l.Text).ToArray();
            Assert.Equal(new[] { "Load FSX Files" }, links);
            ToolStrip toolStrip = Find<ToolStrip>(form).First(t => t.Name == "toolStrip");
            Assert.Equal(new[] { "Module Up", "Module Down" }, toolStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
        }
    }
}
