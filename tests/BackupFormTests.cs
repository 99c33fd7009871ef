/*
 * Tests the Backup window through the main window. Each test writes backup files with fixed times
 * into BackupDirectory, starts MainForm, and finds the BackupForm and its list inside the dock
 * panel. Buttons and menu items are looked up by Name, and handlers that have no public trigger
 * are reached by reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ModuleToolX.Tests
{
    public class BackupFormTests : SettingsFolder
    {
        /// <summary>
        /// The fixed day and minute make the order of write times known: with the calls below,
        /// exe_2 is oldest at 10:10, then dll_3 at 10:20 and dll_1 at 10:30.
        /// </summary>
        private void Backup(string name, string xml, int minutes)
        {
            Directory.CreateDirectory(BackupDirectory);
            string file = Path.Combine(BackupDirectory, name);
            File.WriteAllText(file, xml);
            File.SetLastWriteTime(file, new DateTime(2026, 1, 2, 10, minutes, 0));
        }

        /// <summary>
        /// Writes two dll backups and one exe backup before Start, then returns the single list
        /// inside the single BackupForm.
        /// </summary>
        private ListView StartWithBackups(out BackupForm backupForm)
        {
            Backup("dll_1.xml", "<dll1/>", 30);
            Backup("exe_2.xml", "<exe2/>", 10);
            Backup("dll_3.xml", "<dll3/>", 20);
            backupForm = Find<BackupForm>(Start().dockPanel).Single();
            return Find<ListView>(backupForm).Single();
        }

        /// <summary>
        /// Searches the tool strip and the list's context menu together, so each Name must appear
        /// only once across both.
        /// </summary>
        private static ToolStripItem Item(BackupForm backupForm, string name)
        {
            return Find<ToolStrip>(backupForm).Single().Items.Cast<ToolStripItem>()
                .Concat(backupForm.Controls.OfType<ListView>().Single().ContextMenuStrip.Items.Cast<ToolStripItem>())
                .Single(i => i.Name == name);
        }

        [Fact]
        public void ListShowsTheBackupsWithCountsAndFiltersByType()
        {
            BackupForm backupForm;
            ListView listView = StartWithBackups(out backupForm);

            // The counts follow the prefixes: dll_1 and dll_3 give "2 dll.xml", and exe_2 gives "1
            // exe.xml".
            Assert.Equal(new[] { "dll_1.xml", "dll_3.xml", "exe_2.xml" }, Names(listView).OrderBy(n => n));
            Assert.Equal("2 dll.xml", Item(backupForm, "toolStripButtonDLLxml").Text);
            Assert.Equal("1 exe.xml", Item(backupForm, "toolStripButtonEXExml").Text);

            // Hiding the exe rows leaves the exe caption at 1, so the captions count files in the
            // folder, not rows shown.
            Item(backupForm, "toolStripButtonEXExml").PerformClick();

            Assert.Equal(new[] { "dll_1.xml", "dll_3.xml" }, Names(listView).OrderBy(n => n));
            Assert.Equal("1 exe.xml", Item(backupForm, "toolStripButtonEXExml").Text);
        }

        [Fact]
        public void RestoreCopiesTheOneSelectedBackupOverItsFile()
        {
            BackupForm backupForm;
            ListView listView = StartWithBackups(out backupForm);
            Write("exe.xml", "<current/>");
            Write("dll.xml", "<current/>");

            // With exactly one row selected, Restore is enabled; selecting all three rows
            // afterwards disables it again.
            listView.Items.Cast<ListViewItem>().Single(i => i.Text == "exe_2.xml").Selected = true;
            Assert.True(Item(backupForm, "toolStripButtonBackupRestore").Enabled);
            Item(backupForm, "toolStripButtonBackupRestore").PerformClick();

            // Only exe.xml in the module folder is overwritten with the backup's content; dll.xml
            // keeps its own.
            Assert.Equal("<exe2/>", File.ReadAllText(Path.Combine(ModuleDirectory, "exe.xml")));
            Assert.Equal("<current/>", File.ReadAllText(Path.Combine(ModuleDirectory, "dll.xml")));
            Item(backupForm, "selectAllToolStripMenuItem").PerformClick();
            Assert.False(Item(backupForm, "toolStripButtonBackupRestore").Enabled);
        }

        [Fact]
        public void DeleteRemovesTheSelectedFilesAndTheListRefreshesByItself()
        {
            BackupForm backupForm;
            ListView listView = StartWithBackups(out backupForm);

            Item(backupForm, "selectAllToolStripMenuItem").PerformClick();
            // The private delete handler is invoked directly, and the test itself refreshes
            // nothing afterwards.
            typeof(BackupForm).GetMethod("DeleteListViewItems", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(backupForm, null);

            Assert.Empty(Directory.GetFiles(BackupDirectory));
            // Messages are pumped for up to five seconds so that whatever empties the list inside
            // the window has a chance to run.
            Stopwatch wait = Stopwatch.StartNew();
            while (listView.Items.Count > 0 && wait.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
            }
            Assert.Empty(listView.Items);
            Assert.Equal("0 dll.xml", Item(backupForm, "toolStripButtonDLLxml").Text);
        }

        [Fact]
        public void CountsFallBackToTheBareCaptionsWhenAnotherXmlFileIsThere()
        {
            // A fourth xml file with neither a dll nor an exe prefix: the list still shows only
            // the three backups, but both buttons lose their counts.
            Backup("notes.xml", "<n/>", 0);
            BackupForm backupForm;
            ListView listView = StartWithBackups(out backupForm);

            Assert.Equal(3, listView.Items.Count);
            Assert.Equal("dll.xml", Item(backupForm, "toolStripButtonDLLxml").Text);
            Assert.Equal("exe.xml", Item(backupForm, "toolStripButtonEXExml").Text);
        }

        [Fact]
        public void GroupsFollowThePrefixes()
        {
            BackupForm backupForm;
            ListView listView = StartWithBackups(out backupForm);

            Item(backupForm, "toolStripButtonBackupGroup").PerformClick();

            Assert.True(listView.ShowGroups);
            foreach (ListViewItem item in listView.Items)
            {
                // Headers come from the first three letters of each name, so "dll_1.xml" falls
                // under "dll.xml Files".
                Assert.Equal(item.Text.Substring(0, 3) + ".xml Files", item.Group.Header);
            }
        }

        [Fact]
        public void ColumnClickSortsByThatColumn()
        {
            BackupForm backupForm;
            ListView listView = StartWithBackups(out backupForm);

            // Raises ColumnClick for the third column, as a header click would.
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(listView, new object[] { new ColumnClickEventArgs(2) });

            // The expected order matches the write times set by Backup, oldest first: 10:10,
            // 10:20, 10:30.
            Assert.Equal(new[] { "exe_2.xml", "dll_3.xml", "dll_1.xml" }, Names(listView));
        }
    }
}
