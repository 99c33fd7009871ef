/*
 * Shows two file-level flags of the active document in checkboxes and passes each change on to
 * MainForm.XMLFileInfoFormEvent with both current values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Fireball.Docking;

namespace ModuleToolX
{
    /// <summary>
    /// Side panel that shows and edits the file-level Disabled and Launch ManualLoad flags of the active document.
    /// </summary>
    public class XMLFileInfoForm : DockContent
    {
        private System.ComponentModel.IContainer components;
        private CheckBox cbDisabled;
        private CheckBox cbLaunchManualLoad;
        private MainForm m_MainForm;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XMLFileInfoForm));
            this.cbDisabled = new System.Windows.Forms.CheckBox();
            this.cbLaunchManualLoad = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbDisabled
            // 
            this.cbDisabled.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDisabled.AutoSize = true;
            this.cbDisabled.Location = new System.Drawing.Point(21, 23);
            this.cbDisabled.Name = "cbDisabled";
            this.cbDisabled.Size = new System.Drawing.Size(67, 17);
            this.cbDisabled.TabIndex = 0;
            this.cbDisabled.Text = "Disabled";
            this.cbDisabled.UseVisualStyleBackColor = true;
            this.cbDisabled.Click += new System.EventHandler(this.cbDisabled_Click);
            this.cbDisabled.CheckedChanged += new System.EventHandler(this.cbDisabled_CheckedChanged);
            // 
            // cbLaunchManualLoad
            // 
            this.cbLaunchManualLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLaunchManualLoad.AutoSize = true;
            this.cbLaunchManualLoad.Location = new System.Drawing.Point(21, 52);
            this.cbLaunchManualLoad.Name = "cbLaunchManualLoad";
            this.cbLaunchManualLoad.Size = new System.Drawing.Size(124, 17);
            this.cbLaunchManualLoad.TabIndex = 1;
            this.cbLaunchManualLoad.Text = "Launch ManualLoad";
            this.cbLaunchManualLoad.UseVisualStyleBackColor = true;
            this.cbLaunchManualLoad.Click += new System.EventHandler(this.cbDisabled_Click);
            this.cbLaunchManualLoad.CheckedChanged += new System.EventHandler(this.cbDisabled_CheckedChanged);
            // 
            // XMLFileInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 333);
            this.Controls.Add(this.cbLaunchManualLoad);
            this.Controls.Add(this.cbDisabled);
            this.DockableAreas = ((Fireball.Docking.DockAreas)(((((Fireball.Docking.DockAreas.Float | Fireball.Docking.DockAreas.DockLeft)
                        | Fireball.Docking.DockAreas.DockRight)
                        | Fireball.Docking.DockAreas.DockTop)
                        | Fireball.Docking.DockAreas.DockBottom)
                        | Fireball.Docking.DockAreas.Document));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XMLFileInfoForm";
            this.TabText = "XMLFileInfoForm";
            this.Text = "XMLFileInfoForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public XMLFileInfoForm()
        {
            InitializeComponent();
        }

        public void setCheckBox( bool disableModul, bool launchManualLoad, string text)
        {
            cbDisabled.Checked = disableModul;
            cbLaunchManualLoad.Checked = launchManualLoad;
            // Each Checked assignment that alters a value raises CheckedChanged, so MainForm is
            // notified here too and must already be set.
            cbDisabled.Enabled = true;
            cbLaunchManualLoad.Enabled = true;
            this.TabText = "Info " + text;
        }

        public void setCheckBox()
        {
            setCheckBox(false, false, "" );
            // Both boxes are cleared first, then disabled.
            cbDisabled.Enabled = false;
            cbLaunchManualLoad.Enabled = false;
        }
        public void setMainForm(MainForm Form)
        {
            m_MainForm = Form;
        }

        private void cbDisabled_CheckedChanged(object sender, EventArgs e)
        {
            // Both boxes share this handler, so a change to either one sends both states.
            m_MainForm.XMLFileInfoFormEvent(cbDisabled.Checked, cbLaunchManualLoad.Checked);
        }

        private void cbDisabled_Click(object sender, EventArgs e)
        {
            // Click is raised by user clicks and not by setCheckBox, so only user changes mark the
            // active XMLDocForm as dirty.
            if(( m_MainForm.dockPanel.ActiveDocument != null ) &&  m_MainForm.dockPanel.ActiveDocument.DockHandler.Form is XMLDocForm)
            {
                XMLDocForm xmldocForm = (XMLDocForm)m_MainForm.dockPanel.ActiveDocument.DockHandler.Form;
                xmldocForm.FSXAddOn.IsDirty = true;
            }
        }

    }
}
