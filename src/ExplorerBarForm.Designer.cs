namespace ModuleToolX
{
    partial class ExplorerBarForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerBarForm));
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.taskItemLoadFSXFiles = new DevExpress.XtraNavBar.NavBarItem();
            this.taskItemSaveAll = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.taskItemAddModule = new DevExpress.XtraNavBar.NavBarItem();
            this.taskItemDeleteModule = new DevExpress.XtraNavBar.NavBarItem();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup2});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.taskItemLoadFSXFiles,
            this.taskItemSaveAll,
            this.taskItemAddModule,
            this.taskItemDeleteModule});
            this.navBarControl1.Location = new System.Drawing.Point(1, 2);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 223;
            this.navBarControl1.Size = new System.Drawing.Size(223, 510);
            this.navBarControl1.TabIndex = 0;
            this.navBarControl1.Text = "navBarControl1";
            this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.AdvExplorerBarViewInfoRegistrator();
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "File";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.taskItemLoadFSXFiles),
            new DevExpress.XtraNavBar.NavBarItemLink(this.taskItemSaveAll)});
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // taskItemLoadFSXFiles
            // 
            this.taskItemLoadFSXFiles.Caption = "Load FSX Files";
            this.taskItemLoadFSXFiles.Name = "taskItemLoadFSXFiles";
            this.taskItemLoadFSXFiles.SmallImage = ((System.Drawing.Image)(resources.GetObject("taskItemLoadFSXFiles.SmallImage")));
            this.taskItemLoadFSXFiles.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.taskItemLoadFSXFiles_LinkClicked);
            // 
            // taskItemSaveAll
            // 
            this.taskItemSaveAll.Caption = "Save All";
            this.taskItemSaveAll.Name = "taskItemSaveAll";
            this.taskItemSaveAll.SmallImage = ((System.Drawing.Image)(resources.GetObject("taskItemSaveAll.SmallImage")));
            this.taskItemSaveAll.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.taskItemLoadFSXFiles_LinkClicked);
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "Module";
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.navBarGroup2.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.taskItemAddModule),
            new DevExpress.XtraNavBar.NavBarItemLink(this.taskItemDeleteModule)});
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // taskItemAddModule
            // 
            this.taskItemAddModule.Caption = "Add";
            this.taskItemAddModule.Name = "taskItemAddModule";
            this.taskItemAddModule.SmallImage = ((System.Drawing.Image)(resources.GetObject("taskItemAddModule.SmallImage")));
            this.taskItemAddModule.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.taskItemLoadFSXFiles_LinkClicked);
            // 
            // taskItemDeleteModule
            // 
            this.taskItemDeleteModule.Caption = "Delete";
            this.taskItemDeleteModule.Name = "taskItemDeleteModule";
            this.taskItemDeleteModule.SmallImage = ((System.Drawing.Image)(resources.GetObject("taskItemDeleteModule.SmallImage")));
            this.taskItemDeleteModule.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.taskItemLoadFSXFiles_LinkClicked);
            // 
            // ExplorerBarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(225, 513);
            this.CloseButton = false;
            this.Controls.Add(this.navBarControl1);
            this.DockableAreas = ((Fireball.Docking.DockAreas)(((Fireball.Docking.DockAreas.Float | Fireball.Docking.DockAreas.DockLeft)
                        | Fireball.Docking.DockAreas.DockRight)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExplorerBarForm";
            this.TabText = "Commands";
            this.Text = "Commands";
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarItem taskItemSaveAll;
        private DevExpress.XtraNavBar.NavBarItem taskItemLoadFSXFiles;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarItem taskItemAddModule;
        private DevExpress.XtraNavBar.NavBarItem taskItemDeleteModule;
    }
}
