/*
 * Lists the dll.xml and exe.xml backups found in the backup folder, lets the user filter, group,
 * sort, delete and restore them, and keeps the list current. FillListView rebuilds the whole list
 * from disk, and it is the one routine every refresh goes through: the constructor, the filter and
 * group toggles and the file watcher all call it. ShowThisFile both filters the names and fills
 * dllCount and exeCount, which FillListView resets first and then turns into the toolbar captions.
 * A restore copies one selected backup over the live dll.xml or exe.xml in the module directory.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Fireball.Docking;
using Microsoft.VisualBasic.FileIO;
using ModuleToolX.Tookit;

namespace ModuleToolX
{
    public partial class BackupForm : DockContent
    {
        /// <summary>
        /// Number of backup file names starting with "dll" or "exe", counted whether or not they
        /// are shown; only valid right after FillListView.
        /// </summary>
        private int dllCount;
        private int exeCount;

        #region Constructors (1)

        public BackupForm()
        {
            InitializeComponent();

            dllCount = 0;
            exeCount = 0;

            // setGroup reaches these groups by index, so dll must stay at 0 and exe at 1.
            listView.Groups.Add(new ListViewGroup("dll.xml Files"));
            listView.Groups.Add(new ListViewGroup("exe.xml Files"));

            // Applies the initial group setting and does the first fill of the list, since no
            // CheckedChanged event has fired yet.
            toolStripButtonBackupGroup_CheckedChanged(this, EventArgs.Empty);
            toolStripButtonBackupRestore.Enabled = (listView.SelectedItems.Count == 1);
            FillColumns();

            // Create a new watcher
            if (fileSystemWatcher1 == null)
            {
                fileSystemWatcher1 = new FileSystemWatcher();
                fileSystemWatcher1.Created += new FileSystemEventHandler(fileSystemWatcher1_Created);
                fileSystemWatcher1.Deleted += new FileSystemEventHandler(fileSystemWatcher1_Deleted);
            }
            // The path is set after both handlers are attached, so the watcher only reports
            // changes in the backup folder; the designer sets SynchronizingObject, so FillListView
            // runs on the UI thread. The trailing backslash is trimmed: Mono cannot watch a path
            // that ends in one.
            fileSystemWatcher1.Path = mtxTools.getBackupDirectory().TrimEnd('\\');
        }
        #endregion Constructors

        #region Methods

        public void FillColumns()
        {
            listView.BeginUpdate();
            listView.Columns.Clear();
            // These three headers match the text and two subitems that FillListView gives each
            // row.
            listView.Columns.Add("Name");
            listView.Columns.Add("Date");
            listView.Columns.Add("Time");
            listView.Columns[0].Width = 200;
            listView.Columns[1].Width = 80;
            listView.Columns[2].Width = 80;
            listView.EndUpdate();
        }

        private void fileSystemWatcher1_Created(object sender, FileSystemEventArgs e)
        {
            FillListView();
        }

        private void fileSystemWatcher1_Deleted(object sender, FileSystemEventArgs e)
        {
            FillListView();
        }

        private void BackupForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the watcher, so no refresh runs against the closed form.
            fileSystemWatcher1.Dispose();
        }

        private void FillListView()
        {
            // ShowThisFile adds to these for each file, so they must start from zero on every
            // rebuild.
            dllCount = 0;
            exeCount = 0;

            DirectoryInfo di = new DirectoryInfo(mtxTools.getBackupDirectory());
            FileInfo[] file = di.GetFiles("*.xml");

            int cnt = file.Length;
            
            listView.BeginUpdate();
            listView.Items.Clear();

            for (int j = 0; j < cnt; j++)
            {
                ListViewItem lsvItem = new ListViewItem();               

                string name = file[j].Name;
                DateTime dt = file[j].CreationTime;

                // This call also counts the file, so hidden files still count toward the captions.
                if (ShowThisFile(name))
                {
                    lsvItem.Text = name;
                    lsvItem.SubItems.Add(dt.ToShortDateString());
                    lsvItem.SubItems.Add(dt.ToLongTimeString());                    
                    listView.Items.Add(lsvItem);
                }

                // add group
                if (toolStripButtonBackupGroup.Checked)
                {
                    foreach (ListViewItem lsvItemTemp in listView.Items)
                    {
                        setGroup(lsvItemTemp);
                    }
                }
            }
            listView.EndUpdate();

            string exe = "exe.xml";
            string dll = "dll.xml";

            // Counts go into the captions only when every .xml file has a known prefix; for
            // example, 3 dll and 2 exe files out of 5 give "3 dll.xml" and "2 exe.xml", while a
            // sixth stray file leaves both captions bare.
            if (cnt == dllCount + exeCount)
            {
                exe = exeCount.ToString() + " " + exe;
                dll = dllCount.ToString() + " " + dll;
            }
            
            toolStripButtonDLLxml.Text = dll;
            toolStripButtonEXExml.Text = exe;
        }

        private bool ShowThisFile(string BakFile)
        {
            // The prefix test is case-sensitive, so "DLL..." matches neither type, is never
            // counted and is never shown.
            bool dll = BakFile.StartsWith("dll");
            bool exe = BakFile.StartsWith("exe");

            bool showdll = toolStripButtonDLLxml.Checked;
            bool showexe = toolStripButtonEXExml.Checked;

            if(dll)
                dllCount++;
            if(exe)
                exeCount++;

            return ((dll & showdll) || (exe & showexe));
        }

        /// <summary>
        /// Both the dll.xml and exe.xml buttons are wired to this handler, so either toggle
        /// rebuilds the list.
        /// </summary>
        private void toolStripButtonDLLxml_CheckedChanged(object sender, EventArgs e)
        {
            FillListView();
        }

        private void setGroup(ListViewItem item)
        {
            // add group (dll or exe)
            if (item.Text.StartsWith("dll"))
            {
                item.Group = listView.Groups[0];
                return;
            }
            // A name with neither prefix keeps its current group; FillListView never lists such
            // names anyway.
            if (item.Text.StartsWith("exe"))
            {
                item.Group = listView.Groups[1];
                return;
            }
        }

        private void toolStripButtonBackupGroup_CheckedChanged(object sender, EventArgs e)
        {
            // The refill is needed because items only get their groups during FillListView.
            listView.ShowGroups = toolStripButtonBackupGroup.Checked;
            FillListView();
        }

        private void toolStripButtonBackupDelete_Click(object sender, EventArgs e)
        {
            int c = listView.SelectedItems.Count;

            string txt = string.Empty;

            // With nothing selected, no prompt appears and nothing happens.
            if (c > 0)
            {
                if (c == 1)
                {
                    txt = "Do you want to delete this Backup?";
                }
                else
                {
                    txt = "Do you want to delete the Backups?";
                }
                DialogResult ret = MessageBox.Show(txt, "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);

                if (DialogResult.OK == ret)
                {
                    DeleteListViewItems();
                }
            }
        }

        private void DeleteListViewItems()
        {
            int c = listView.SelectedItems.Count;

            int j;

            string FullFileName;
            ListViewItem lsvItem;
            
            for(j = 0; j < c; j++)
            {
                lsvItem = listView.SelectedItems[j];
                // The name is appended directly, so this relies on getBackupDirectory returning a
                // path that ends with a separator.
                FullFileName = mtxTools.getBackupDirectory() + lsvItem.Text;
                if(File.Exists(FullFileName))
                {
                    // Files go to the Recycle Bin, and a cancel does nothing. The list is not
                    // edited here; the watcher's Deleted handler rebuilds it.
                    FileSystem.DeleteFile(FullFileName,UIOption.OnlyErrorDialogs,RecycleOption.SendToRecycleBin,UICancelOption.DoNothing);
                }
            }
        }       

        private void toolStripButtonBackupSortDescending_Click(object sender, EventArgs e)
        {
            // Clearing the custom comparer lets the built-in Sorting order the rows by their Name
            // text.
            listView.ListViewItemSorter = null;
            listView.Sorting = SortOrder.Descending;
        }

        private void toolStripButtonBackupSortAscending_Click(object sender, EventArgs e)
        {
            listView.ListViewItemSorter = null;
            listView.Sorting = SortOrder.Ascending;
        }

        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sorting is turned off first so the built-in sort does not compete with the comparer
            // for the clicked column.
            listView.Sorting = SortOrder.None;
            listView.ListViewItemSorter = new ListViewItemComparer(e.Column);
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Restore works only on a single backup. This handler also runs when the context menu
            // opens, so the menu item shows the current state.
            bool enabled = (listView.SelectedItems.Count == 1);

            toolStripButtonBackupRestore.Enabled = enabled;
            restoreBackupToolStripMenuItem.Enabled = enabled;
        }

        private void toolStripButtonBackupRestore_Click(object sender, EventArgs e)
        {
            RestoreBackup();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int j, c;
            c = listView.Items.Count;

            for (j = 0; j < c; j++)
            {
                listView.Items[j].Selected = true;
            }
        }

        private void showGroupsToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Setting the button raises its CheckedChanged event, which updates ShowGroups and
            // refills the list.
            toolStripButtonBackupGroup.Checked = showGroupsToolStripMenuItem.Checked;
        }

        private void contextMenuStripBackup_Opening(object sender, CancelEventArgs e)
        {
            // Copies the button's state into the menu item each time the menu opens; writing it
            // back to the button changes nothing, so no refill follows.
            showGroupsToolStripMenuItem.CheckState = toolStripButtonBackupGroup.CheckState;
        }

        public void RestoreBackup()
        {
            string FullFileName,FullPath;
            string FileType = string.Empty;

            ListViewItem lsvItem;

            int c = listView.SelectedItems.Count;

            if (c != 1)
            {
                return;
            }
            lsvItem = listView.SelectedItems[0];

            // Listed items always start with one of these prefixes, which picks the live file the
            // backup replaces; for example, "dll_old.xml" is copied to the module directory plus
            // "dll.xml".
            if (lsvItem.Text.StartsWith("exe"))
            {
                FileType = "exe.xml";
            }
            if (lsvItem.Text.StartsWith("dll"))
            {
                FileType = "dll.xml";
            }

            FullFileName = mtxTools.getBackupDirectory() + lsvItem.Text;
            FullPath = mtxTools.getModuleDirectory();

            FullPath += FileType;
            if (File.Exists(FullFileName))
            {
                // AllDialogs lets the shell ask before overwriting the live file; DoNothing makes
                // a user cancel end quietly rather than throw.
                FileSystem.CopyFile(FullFileName, FullPath, UIOption.AllDialogs, UICancelOption.DoNothing);
            }
        }

        #endregion Methods
    }
}
