using System;
using System.Windows.Forms;
using Fireball.Docking;

namespace ModuleToolX
{
    /// <summary>
    /// Main window: hosts the Commands bar, the file info panel, the properties grid, the Backup
    /// window and one document tab per loaded launch file in its dockPanel.
    /// </summary>
    public class MainForm : Form
    {
        public DockPanel dockPanel;
        private ToolStrip toolStrip;
        private ToolStripButton toolStripButtonModuleUp;
        private ToolStripButton toolStripButtonModuleDown;
        private PropertyGrid propertyGrid;
        private DockContent m_PropertiesForm = new DockContent();
        private ExplorerBarForm m_ExplorerBarForm = new ExplorerBarForm();
        private XMLFileInfoForm m_XMLFileInfoForm = new XMLFileInfoForm();
        private BackupForm m_BackupForm = new BackupForm();

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.dockPanel = new Fireball.Docking.DockPanel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonModuleUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonModuleDown = new System.Windows.Forms.ToolStripButton();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockPanel
            // 
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.Name = "dockPanel";
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonModuleUp,
            this.toolStripButtonModuleDown});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonModuleUp
            // 
            this.toolStripButtonModuleUp.Enabled = false;
            this.toolStripButtonModuleUp.Name = "toolStripButtonModuleUp";
            this.toolStripButtonModuleUp.Text = "Module Up";
            // 
            // toolStripButtonModuleDown
            // 
            this.toolStripButtonModuleDown.Enabled = false;
            this.toolStripButtonModuleDown.Name = "toolStripButtonModuleDown";
            this.toolStripButtonModuleDown.Text = "Module Down";
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Name = "propertyGrid";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1024, 740);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.toolStrip);
            this.Name = "MainForm";
            this.Text = "ModuleToolX";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public MainForm()
        {
            InitializeComponent();

            m_ExplorerBarForm.setMainForm(this);
            m_ExplorerBarForm.enableGUI(false);
            m_ExplorerBarForm.Show(dockPanel, DockState.DockLeft);

            m_XMLFileInfoForm.setMainForm(this);
            m_XMLFileInfoForm.setCheckBox();
            m_XMLFileInfoForm.Show(dockPanel, DockState.DockRight);

            m_PropertiesForm.Controls.Add(propertyGrid);
            m_PropertiesForm.TabText = "Properties";
            m_PropertiesForm.Show(dockPanel, DockState.DockRight);

            m_BackupForm.Show(dockPanel, DockState.DockBottom);
        }

        public void ExplorerBarEvent(string command)
        {
        }

        public void XMLDocFormEvent(XMLDocForm form)
        {
        }

        public void XMLFileInfoFormEvent(bool disabled, bool launchManualLoad)
        {
        }
    }
}
