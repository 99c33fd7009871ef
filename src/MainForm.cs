/*
 * Builds the main window and routes work between its docked windows. The constructor runs the
 * designer setup, then docks the Commands bar on the left with its links disabled, the info panel
 * and a Properties panel on the right, and the Backup window at the bottom. Loading creates at
 * most one XMLDocForm per FSAddOnType, kept in m_XMLDocForms and shown as a document tab, and
 * every such form is given the one shared PropertyGrid. XMLDocFormEvent refreshes the info panel
 * and Up/Down when a row is activated or a tab is switched, and XMLFileInfoFormEvent sends info
 * panel changes back to the active document.
 */
using System;
using System.Collections.Generic;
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
        /// <summary>
        /// Every docked window and document tab lives in this panel; its ActiveDocument is the
        /// document that Add, Delete, Up, Down and the info panel act on.
        /// </summary>
        public DockPanel dockPanel;
        private ToolStrip toolStrip;
        private ToolStripButton toolStripButtonModuleUp;
        private ToolStripButton toolStripButtonModuleDown;
        private PropertyGrid propertyGrid;
        /// <summary>
        /// A plain dock window that holds the single propertyGrid, the same instance each document
        /// form is given when it is created.
        /// </summary>
        private DockContent m_PropertiesForm = new DockContent();
        private ExplorerBarForm m_ExplorerBarForm = new ExplorerBarForm();
        private XMLFileInfoForm m_XMLFileInfoForm = new XMLFileInfoForm();
        private BackupForm m_BackupForm = new BackupForm();
        /// <summary>
        /// At most one form per file type, created on its first load and never removed here.
        /// </summary>
        private Dictionary<FSAddOnType, XMLDocForm> m_XMLDocForms = new Dictionary<FSAddOnType, XMLDocForm>();

        #region Windows Form Designer generated code
        /// <summary>
        /// Up and Down start disabled. The dockPanel is added before the toolStrip so that the
        /// strip, docked at the top by default, is laid out first and the panel fills the space
        /// below it.
        /// </summary>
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
            this.dockPanel.ActiveDocumentChanged += new System.EventHandler(this.dockPanel_ActiveDocumentChanged);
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
            this.toolStripButtonModuleUp.Click += new System.EventHandler(this.toolStripButtonModuleUp_Click);
            // 
            // toolStripButtonModuleDown
            // 
            this.toolStripButtonModuleDown.Enabled = false;
            this.toolStripButtonModuleDown.Name = "toolStripButtonModuleDown";
            this.toolStripButtonModuleDown.Text = "Module Down";
            this.toolStripButtonModuleDown.Click += new System.EventHandler(this.toolStripButtonModuleDown_Click);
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
            // Must run first: it creates dockPanel and propertyGrid, which the lines below use.
            InitializeComponent();

            m_ExplorerBarForm.setMainForm(this);
            // The Commands bar stays disabled until LoadFSXml succeeds, so at start the only
            // enabled link is Load FSX Files.
            m_ExplorerBarForm.enableGUI(false);
            m_ExplorerBarForm.Show(dockPanel, DockState.DockLeft);

            m_XMLFileInfoForm.setMainForm(this);
            m_XMLFileInfoForm.setCheckBox();
            m_XMLFileInfoForm.Show(dockPanel, DockState.DockRight);

            // The grid is placed here once; LoadFSXml hands this same instance to every document
            // form.
            m_PropertiesForm.Controls.Add(propertyGrid);
            m_PropertiesForm.TabText = "Properties";
            m_PropertiesForm.Show(dockPanel, DockState.DockRight);

            m_BackupForm.Show(dockPanel, DockState.DockBottom);
        }

        /// <summary>
        /// Runs the Commands bar link whose caption is given.
        /// </summary>
        public void ExplorerBarEvent(string command)
        {
            // Null when no document tab is open. Only Add and Delete use it, and a caption that
            // matches no case does nothing.
            XMLDocForm activeForm = dockPanel.ActiveDocument as XMLDocForm;
            switch (command)
            {
                case "Load FSX Files":
                    // Exe is shown first and Dll second, so when both files load, the dll tab ends
                    // up active with its first row selected.
                    LoadFSXml(FSAddOnType.Exe);
                    LoadFSXml(FSAddOnType.Dll);
                    break;
                case "Save All":
                    // Saves every form created so far, including one whose file was missing.
                    foreach (XMLDocForm form in m_XMLDocForms.Values)
                    {
                        // A document that never loaded is Unknown, which SaveFSXml leaves unsaved.
                        form.FSXAddOn.SaveFSXml(form.FSXAddOn.AddOnType);
                    }
                    break;
                case "Add":
                    // Add needs an open document; without one, nothing happens.
                    if (activeForm == null)
                    {
                        return;
                    }
                    // Exe modules take the overload with a fifth string, which the add-on writes
                    // as CommandLine for exe files only.
                    if (activeForm.FSXAddOn.AddOnType == FSAddOnType.Exe)
                    {
                        activeForm.FSXAddOn.AddModule("New Module", true, false, string.Empty, string.Empty);
                    }
                    else
                    {
                        activeForm.FSXAddOn.AddModule("New Module", true, false, string.Empty);
                    }
                    // The list is refilled with true, unlike the false used at load, and then
                    // focused with true; afterwards the new module is the selected last row, so
                    // Down is off.
                    activeForm.FSXAddOn.FillListView(activeForm.listView, true);
                    activeForm.setListViewFocus(true);
                    break;
                case "Delete":
                    // With no document open, Delete does nothing.
                    if (activeForm != null)
                    {
                        activeForm.DeleteModule();
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads exe.xml or dll.xml into its own document tab, made on the first load and reused
        /// on every later one.
        /// </summary>
        private void LoadFSXml(FSAddOnType type)
        {
            XMLDocForm form;
            // Only the first load of a type creates the form and gives it the shared grid. The
            // form is stored before the load is tried, so a failed load still leaves an entry for
            // Save All.
            if (!m_XMLDocForms.TryGetValue(type, out form))
            {
                form = new XMLDocForm(this);
                form.setPropertyGrid(propertyGrid);
                m_XMLDocForms[type] = form;
            }
            // Returns false when the file is missing, and then no tab is shown; for Dll the
            // message begins "dll.xml was not found in" and ends with the module directory.
            if (form.FSXAddOn.LoadFSXml(type))
            {
                form.FSXAddOn.FillListView(form.listView, false);
                form.Show(dockPanel, DockState.Document);
                form.setListViewFocus();
                // Any successful load enables the Commands bar, and nothing here disables it
                // again.
                m_ExplorerBarForm.enableGUI(true);
            }
            else
            {
                MessageBox.Show(type.ToString().ToLower() + ".xml was not found in " + mtxTools.getModuleDirectory(), "Load FSX Files", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A row was activated: the info panel shows its document's file flags, and Up and Down
        /// are enabled where the selected row can move.
        /// </summary>
        public void XMLDocFormEvent(XMLDocForm form)
        {
            // Mirrors the document's file flags and file name in the info panel.
            m_XMLFileInfoForm.setCheckBox(form.FSXAddOn.Disabled, form.FSXAddOn.LaunchManualLoad, form.FSXAddOn.FileName);
            // Example: with rows A, B, C and A selected, Up is off and Down is on; with no row
            // selected, both are off.
            bool selected = form.listView.SelectedItems.Count > 0;
            toolStripButtonModuleUp.Enabled = selected && !form.isFirstItem;
            toolStripButtonModuleDown.Enabled = selected && !form.isLastItem;
        }

        /// <summary>
        /// The info panel's boxes set the active document's file flags.
        /// </summary>
        public void XMLFileInfoFormEvent(bool disabled, bool launchManualLoad)
        {
            // Flags go to whichever document tab is active; with none open, the change is dropped.
            XMLDocForm form = dockPanel.ActiveDocument as XMLDocForm;
            if (form != null)
            {
                form.FSXAddOn.Disabled = disabled;
                form.FSXAddOn.LaunchManualLoad = launchManualLoad;
            }
        }

        /// <summary>
        /// Switching tabs refreshes the info panel and Up/Down for the new document; when no
        /// document is active, both keep their previous state.
        /// </summary>
        private void dockPanel_ActiveDocumentChanged(object sender, EventArgs e)
        {
            XMLDocForm form = dockPanel.ActiveDocument as XMLDocForm;
            if (form != null)
            {
                XMLDocFormEvent(form);
            }
        }

        /// <summary>
        /// Up and Down are enabled only by XMLDocFormEvent, which is given a document form, so the
        /// active document is taken to be an XMLDocForm.
        /// </summary>
        private void toolStripButtonModuleUp_Click(object sender, EventArgs e)
        {
            ((XMLDocForm)dockPanel.ActiveDocument).ModuleUp();
        }

        private void toolStripButtonModuleDown_Click(object sender, EventArgs e)
        {
            ((XMLDocForm)dockPanel.ActiveDocument).ModuleDown();
        }
    }
}
