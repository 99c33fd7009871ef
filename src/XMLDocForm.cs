/*
 * Hosts a document tab that lists the modules of one FSAddOn in a details ListView and shows the
 * activated module in a PropertyGrid supplied by the main form. Activating a row uses its position
 * as the index into FSXAddOn.AddOn, hands that object to the grid, then calls
 * MainForm.XMLDocFormEvent. Grid edits refill the list while this tab is the active document.
 * Reorder and delete rebuild the list and reselect a row through the same activation path.
 * setPropertyGrid and a main form must be supplied before any row is activated.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Fireball.Docking;

namespace ModuleToolX
{
    public class XMLDocForm : DockContent
    {
        #region Member
        private System.ComponentModel.IContainer components;
        public ListView listView;
        public PropertyGrid m_PropertyGrid;
        private MainForm m_MainForm;
        public FSAddOn FSXAddOn = new FSAddOn();
        /// <summary>
        /// Last activated row, which is also the index into FSXAddOn.AddOn; -1 until a row is
        /// activated.
        /// </summary>
        private int m_AddOnIndex = -1;
        #endregion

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XMLDocForm));
            this.listView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(1, 2);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(564, 343);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
            // 
            // XMLDocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 346);
            this.Controls.Add(this.listView);
            this.DockableAreas = ((Fireball.Docking.DockAreas)((Fireball.Docking.DockAreas.Float | Fireball.Docking.DockAreas.Document)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XMLDocForm";
            this.TabText = "XMLDocForm";
            this.Text = "XMLDocForm";
            this.ResumeLayout(false);
        }
        #endregion

        #region CTOR
        /// <summary>
        /// CTOR of XMLDocument
        /// </summary>
        public XMLDocForm()
        {
            InitializeComponent();
            // The parameterless constructor leaves m_MainForm null, so setMainForm must be called
            // before a row is activated.
            FSXAddOn.FSAddOnUpdated += new FSAddOn.FSAddOnUpdateHandler(FSXAddOn_FSAddOnUpdated);
        }
        //
        // CTOR mit Pointer
        public XMLDocForm(MainForm mainForm)
        {
            m_MainForm = mainForm;
            InitializeComponent();
            FSXAddOn.FSAddOnUpdated +=new FSAddOn.FSAddOnUpdateHandler(FSXAddOn_FSAddOnUpdated);
        }

        void FSXAddOn_FSAddOnUpdated(object sender, DirtyFlagUpdateEventArgs e)
        {
            // The add-on supplies the caption text through the event arguments.
            this.TabText = e.TabText;
        }
        #endregion
        #region public Properties
        
        /// <summary>
        /// True for an empty list or when the selected row is row 0; with items present a selection
        /// is required, since SelectedItems[0] is read.
        /// </summary>
        public bool isFirstItem
        {
            get
            {
                if( listView.Items.Count == 0 )
                {
                    return true;
                }
                return( listView.Items.Count>0 && listView.Items.IndexOf( listView.SelectedItems[0] ) == 0);
            }
        }

        public bool isLastItem
        {
            get
            {
                if (listView.Items.Count == 0)
                {
                    return true;
                }
                // With 5 items and row 4 selected, 5 - 1 equals 4, so this yields true.
                return ((listView.Items.Count - 1) == listView.Items.IndexOf(listView.SelectedItems[0]));
            }
        }
        #endregion

        #region Methods

        public void setPropertyGrid(PropertyGrid pg)
        {
            m_PropertyGrid = pg;
            // Each call adds one more subscription, so calling it twice on the same grid refills
            // the list twice per edit.
            m_PropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(propertyGrid_PropertyValueChanged);
        }

        public void setMainForm(MainForm Form)
        {
            m_MainForm = Form;
        }

        public  void listView_ItemActivate( object sender, EventArgs e)
        {
            if (listView.Items.Count > 0)
            {
                // Row order in the ListView must match AddOn order, because the row position is
                // used directly as the collection index.
                m_AddOnIndex = listView.Items.IndexOf(listView.SelectedItems[0]);
                try
                {
                    // Any exception from the lookup is ignored, leaving the grid on its previous
                    // object.
                    m_PropertyGrid.SelectedObject = FSXAddOn.AddOn[m_AddOnIndex];
                }
                catch
                {
                }
            }
            else
            {
                m_PropertyGrid.SelectedObject = null;
            }

            // MainForm is notified in every case, including an empty list.
            m_MainForm.XMLDocFormEvent( this);
           
        }

        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // This is only used to update listbox. This is not used for dirty flag.

            if (m_MainForm.dockPanel.ActiveDocument.DockHandler.TabText == this.TabText)
            {
                // Runs only when the active document's tab text equals this form's.
                FSXAddOn.FillListView(listView, true);
            }
        }

        public bool DeleteModule()
        {
            if (listView.SelectedItems.Count > 0)
            {
                // The row index is read before the dialog so the module shown to the user is the
                // one deleted.
                int index = listView.Items.IndexOf(listView.SelectedItems[0]);
                if (System.Windows.Forms.MessageBox.Show("This will delete the Module from the FSX Configuration", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK) 
                {
                    FSXAddOn.DeleteModule(index, listView);
                }
            }
            // Reselection runs even after Cancel or with nothing selected, and the method returns
            // true in every case.
            if (listView.Items.Count > 0)
            {
                listView.Items[0].Selected = true;
                listView_ItemActivate(this, EventArgs.Empty);
            }
            else
            {
                m_PropertyGrid.SelectedObject = null;
            }
            return true;
        }

        public void setListViewFocus( bool LastItem)
        {
            int firstItem=0;
            if( LastItem)
            {
                // With 3 items and LastItem true this is 2; on an empty list the -1 is never used
                // because of the Count check.
                firstItem = listView.Items.Count - 1;
            }

            if (listView.Items.Count > 0)
            {
                // Elemente vorhanden?  wähle den 1. Eintrag aus.
                listView.Items[firstItem].Selected = true;
                listView_ItemActivate(this, EventArgs.Empty);

            }
            else
            {
                m_PropertyGrid.SelectedObject = null;
            }
        }

        public void setListViewFocus()
        {
            // Selects and activates the first row.
            setListViewFocus(false);
        }


        /// <summary>
        /// Verschiebt das ausgewählte Modul um eine Position nach oben
        /// </summary>
        public void ModuleUp()
        {
            if (listView.SelectedItems.Count == 0) return;
            // sichere den Index, der an der Position steht
            int index = listView.Items.IndexOf(listView.SelectedItems[0]);
            // Row 0 cannot move up, so nothing changes there.
            if (index > 0)
            {
                object Tmp;
                object[] AddOnObjT;

                // Swaps on an array copy, then clears and refills AddOn in the new order; index 2
                // swaps with 1 and the moved module ends at 1.
                AddOnObjT = FSXAddOn.AddOn.ToArray();
                // Vertausche an der Position index
                Tmp = AddOnObjT[index];
                AddOnObjT[index] = AddOnObjT[index - 1];
                AddOnObjT[index - 1] = Tmp;

                FSXAddOn.AddOn.Clear();
                for (int i = 0; i <= AddOnObjT.Length - 1; i++)
                {
                    FSXAddOn.AddOn.Add(AddOnObjT[i]);
                }

                // The list is refilled before selecting so row indices match the reordered
                // collection.
                FSXAddOn.FillListView( listView);

                // Reselects the moved module at its new row so the grid and MainForm follow it.
                listView.Items[index - 1].Selected = true;
                listView_ItemActivate(this, EventArgs.Empty);
                // Marks the add-on as changed.
                FSXAddOn.IsDirty = true;
            }
        }
        
        public void ModuleDown()
        {

            if (listView.SelectedItems.Count == 0) return;
            // sichere den Index, der an der Position steht
            int index = listView.Items.IndexOf(listView.SelectedItems[0]);
            // The last row cannot move down.
            if (index < listView.Items.Count - 1)
            {
                object Tmp;
                object[] AddOnObjT;

                // Mirrors ModuleUp: index 1 swaps with 2 and the moved module ends at 2.
                AddOnObjT = FSXAddOn.AddOn.ToArray();
                // Vertausche an der Position index
                Tmp = AddOnObjT[index];
                AddOnObjT[index] = AddOnObjT[index + 1];
                AddOnObjT[index + 1] = Tmp;

                FSXAddOn.AddOn.Clear();
                for (int i = 0; i <= AddOnObjT.Length - 1; i++)
                {
                    FSXAddOn.AddOn.Add(AddOnObjT[i]);
                }

                FSXAddOn.FillListView(listView);
                listView.Items[index + 1].Selected = true;
                listView_ItemActivate(this, EventArgs.Empty);

                FSXAddOn.IsDirty = true;
            }

        }
        #endregion
    }
}
