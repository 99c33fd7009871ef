namespace ModuleToolX
{
    partial class BackupForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonDLLxml = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonEXExml = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonBackupGroup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonBackupSortAscending = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBackupSortDescending = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonBackupDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonBackupRestore = new System.Windows.Forms.ToolStripButton();
            this.listView = new System.Windows.Forms.ListView();
            this.contextMenuStripBackup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showGroupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.sortAscendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortDescendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStripBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDLLxml,
            this.toolStripSeparator1,
            this.toolStripButtonEXExml,
            this.toolStripLabel1,
            this.toolStripButtonBackupGroup,
            this.toolStripSeparator2,
            this.toolStripButtonBackupSortAscending,
            this.toolStripButtonBackupSortDescending,
            this.toolStripSeparator3,
            this.toolStripButtonBackupDelete,
            this.toolStripSeparator4,
            this.toolStripButtonBackupRestore});
            this.toolStrip1.Location = new System.Drawing.Point(1, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(680, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonDLLxml
            // 
            this.toolStripButtonDLLxml.Checked = true;
            this.toolStripButtonDLLxml.CheckOnClick = true;
            this.toolStripButtonDLLxml.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonDLLxml.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDLLxml.Image")));
            this.toolStripButtonDLLxml.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDLLxml.Name = "toolStripButtonDLLxml";
            this.toolStripButtonDLLxml.Size = new System.Drawing.Size(57, 22);
            this.toolStripButtonDLLxml.Text = "dll.xml";
            this.toolStripButtonDLLxml.ToolTipText = "Show dll.xml";
            this.toolStripButtonDLLxml.CheckedChanged += new System.EventHandler(this.toolStripButtonDLLxml_CheckedChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonEXExml
            // 
            this.toolStripButtonEXExml.Checked = true;
            this.toolStripButtonEXExml.CheckOnClick = true;
            this.toolStripButtonEXExml.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonEXExml.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEXExml.Image")));
            this.toolStripButtonEXExml.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEXExml.Name = "toolStripButtonEXExml";
            this.toolStripButtonEXExml.Size = new System.Drawing.Size(65, 22);
            this.toolStripButtonEXExml.Text = "exe.xml";
            this.toolStripButtonEXExml.ToolTipText = "Show exe.xml";
            this.toolStripButtonEXExml.CheckedChanged += new System.EventHandler(this.toolStripButtonDLLxml_CheckedChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(61, 22);
            this.toolStripLabel1.Text = "                  ";
            // 
            // toolStripButtonBackupGroup
            // 
            this.toolStripButtonBackupGroup.CheckOnClick = true;
            this.toolStripButtonBackupGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBackupGroup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBackupGroup.Image")));
            this.toolStripButtonBackupGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBackupGroup.Name = "toolStripButtonBackupGroup";
            this.toolStripButtonBackupGroup.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBackupGroup.Text = "Show Groups";
            this.toolStripButtonBackupGroup.CheckedChanged += new System.EventHandler(this.toolStripButtonBackupGroup_CheckedChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(20, 25);
            // 
            // toolStripButtonBackupSortAscending
            // 
            this.toolStripButtonBackupSortAscending.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBackupSortAscending.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBackupSortAscending.Image")));
            this.toolStripButtonBackupSortAscending.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBackupSortAscending.Name = "toolStripButtonBackupSortAscending";
            this.toolStripButtonBackupSortAscending.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBackupSortAscending.Text = "Sort Ascending";
            this.toolStripButtonBackupSortAscending.Click += new System.EventHandler(this.toolStripButtonBackupSortAscending_Click);
            // 
            // toolStripButtonBackupSortDescending
            // 
            this.toolStripButtonBackupSortDescending.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBackupSortDescending.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBackupSortDescending.Image")));
            this.toolStripButtonBackupSortDescending.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBackupSortDescending.Name = "toolStripButtonBackupSortDescending";
            this.toolStripButtonBackupSortDescending.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBackupSortDescending.Text = "Sort Descending";
            this.toolStripButtonBackupSortDescending.Click += new System.EventHandler(this.toolStripButtonBackupSortDescending_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AutoSize = false;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(20, 25);
            // 
            // toolStripButtonBackupDelete
            // 
            this.toolStripButtonBackupDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBackupDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBackupDelete.Image")));
            this.toolStripButtonBackupDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBackupDelete.Name = "toolStripButtonBackupDelete";
            this.toolStripButtonBackupDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBackupDelete.Text = "Delete Backup";
            this.toolStripButtonBackupDelete.Click += new System.EventHandler(this.toolStripButtonBackupDelete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonBackupRestore
            // 
            this.toolStripButtonBackupRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBackupRestore.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBackupRestore.Image")));
            this.toolStripButtonBackupRestore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBackupRestore.Name = "toolStripButtonBackupRestore";
            this.toolStripButtonBackupRestore.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBackupRestore.Text = "Restore Backup";
            this.toolStripButtonBackupRestore.Click += new System.EventHandler(this.toolStripButtonBackupRestore_Click);
            // 
            // listView
            // 
            this.listView.ContextMenuStrip = this.contextMenuStripBackup;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.Location = new System.Drawing.Point(1, 27);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(680, 231);
            this.listView.TabIndex = 1;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            // 
            // contextMenuStripBackup
            // 
            this.contextMenuStripBackup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showGroupsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.sortAscendingToolStripMenuItem,
            this.sortDescendingToolStripMenuItem,
            this.toolStripMenuItem2,
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem3,
            this.restoreBackupToolStripMenuItem,
            this.toolStripMenuItem4,
            this.selectAllToolStripMenuItem});
            this.contextMenuStripBackup.Name = "contextMenuStripBackup";
            this.contextMenuStripBackup.Size = new System.Drawing.Size(164, 182);
            this.contextMenuStripBackup.Opened += new System.EventHandler(this.listView_SelectedIndexChanged);
            this.contextMenuStripBackup.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripBackup_Opening);
            // 
            // showGroupsToolStripMenuItem
            // 
            this.showGroupsToolStripMenuItem.CheckOnClick = true;
            this.showGroupsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showGroupsToolStripMenuItem.Image")));
            this.showGroupsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showGroupsToolStripMenuItem.Name = "showGroupsToolStripMenuItem";
            this.showGroupsToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.showGroupsToolStripMenuItem.Text = "Show Groups";
            this.showGroupsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showGroupsToolStripMenuItem_CheckedChanged);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(160, 6);
            // 
            // sortAscendingToolStripMenuItem
            // 
            this.sortAscendingToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sortAscendingToolStripMenuItem.Image")));
            this.sortAscendingToolStripMenuItem.Name = "sortAscendingToolStripMenuItem";
            this.sortAscendingToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.sortAscendingToolStripMenuItem.Text = "Sort Ascending";
            this.sortAscendingToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonBackupSortAscending_Click);
            // 
            // sortDescendingToolStripMenuItem
            // 
            this.sortDescendingToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sortDescendingToolStripMenuItem.Image")));
            this.sortDescendingToolStripMenuItem.Name = "sortDescendingToolStripMenuItem";
            this.sortDescendingToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.sortDescendingToolStripMenuItem.Text = "Sort Descending";
            this.sortDescendingToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonBackupSortDescending_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(160, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonBackupDelete_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(160, 6);
            // 
            // restoreBackupToolStripMenuItem
            // 
            this.restoreBackupToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("restoreBackupToolStripMenuItem.Image")));
            this.restoreBackupToolStripMenuItem.Name = "restoreBackupToolStripMenuItem";
            this.restoreBackupToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.restoreBackupToolStripMenuItem.Text = "Restore Backup";
            this.restoreBackupToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonBackupRestore_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(160, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            this.fileSystemWatcher1.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Created);
            this.fileSystemWatcher1.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Deleted);
            // 
            // BackupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 259);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.toolStrip1);
            this.DockableAreas = ((Fireball.Docking.DockAreas)((((((Fireball.Docking.DockAreas.Float | Fireball.Docking.DockAreas.DockLeft)
                        | Fireball.Docking.DockAreas.DockRight)
                        | Fireball.Docking.DockAreas.DockTop)
                        | Fireball.Docking.DockAreas.DockBottom)
                        | Fireball.Docking.DockAreas.Document)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BackupForm";
            this.TabText = "Backup";
            this.Text = "Backup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BackupForm_FormClosed);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStripBackup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDLLxml;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonEXExml;
        private System.Windows.Forms.ListView listView;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton toolStripButtonBackupDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonBackupSortAscending;
        private System.Windows.Forms.ToolStripButton toolStripButtonBackupSortDescending;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonBackupGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonBackupRestore;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBackup;
        private System.Windows.Forms.ToolStripMenuItem showGroupsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sortAscendingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortDescendingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem restoreBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
    }
}
