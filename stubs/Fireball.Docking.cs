// Stand-in for the outside docking library Fireball.Docking, which no package registry serves.
// It holds only the members that ModuleToolX calls: a DockPanel that hosts each shown window in a
// tab of its document area or of an area docked at one of its edges.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fireball.Docking
{
    [Flags]
    public enum DockAreas { Float = 1, DockLeft = 2, DockRight = 4, DockTop = 8, DockBottom = 16, Document = 32 }

    public enum DockState { Document, DockLeft, DockRight, DockTop, DockBottom }

    public class DockHandler
    {
        public DockHandler(DockableWindow form)
        {
            Form = form;
        }

        public DockableWindow Form { get; }

        public string TabText
        {
            get { return Form.TabText; }
        }
    }

    /// <summary>
    /// A form that a DockPanel shows in one of its tabs; the tab's caption follows TabText.
    /// </summary>
    public class DockableWindow : Form
    {
        private string m_TabText;
        internal TabPage Page;

        public DockableWindow()
        {
            DockHandler = new DockHandler(this);
        }

        public DockAreas DockableAreas { get; set; }

        public bool CloseButton { get; set; }

        public DockHandler DockHandler { get; }

        public string TabText
        {
            get { return m_TabText; }
            set
            {
                m_TabText = value;
                if (Page != null)
                {
                    Page.Text = value;
                }
            }
        }

        public void Show(DockPanel dockPanel, DockState dockState)
        {
            dockPanel.Add(this, dockState);
        }
    }

    /// <summary>
    /// Fills its documents area with a tab control; each side state gets a tab control docked at
    /// that edge, with a splitter to resize it.
    /// </summary>
    public class DockPanel : Panel
    {
        private readonly Dictionary<DockState, TabControl> m_Areas = new Dictionary<DockState, TabControl>();
        private DockableWindow m_ActiveDocument;

        public event EventHandler ActiveDocumentChanged;

        public DockableWindow ActiveDocument
        {
            get
            {
                TabControl documents;
                if (m_Areas.TryGetValue(DockState.Document, out documents) && documents.SelectedTab != null)
                {
                    return (DockableWindow)documents.SelectedTab.Controls[0];
                }
                return null;
            }
        }

        internal void Add(DockableWindow window, DockState dockState)
        {
            if (window.Page == null)
            {
                TabControl area = Area(dockState, window);
                window.Page = new TabPage(window.TabText);
                window.TopLevel = false;
                window.FormBorderStyle = FormBorderStyle.None;
                window.Dock = DockStyle.Fill;
                window.Page.Controls.Add(window);
                area.TabPages.Add(window.Page);
                window.Show();
            }
            ((TabControl)window.Page.Parent).SelectedTab = window.Page;
            OnActiveDocumentChanged();
        }

        private TabControl Area(DockState dockState, DockableWindow window)
        {
            TabControl area;
            if (m_Areas.TryGetValue(dockState, out area))
            {
                return area;
            }
            area = new TabControl();
            m_Areas[dockState] = area;
            if (dockState == DockState.Document)
            {
                area.Dock = DockStyle.Fill;
                area.SelectedIndexChanged += delegate { OnActiveDocumentChanged(); };
            }
            else
            {
                // The splitter stands in front of its area, so it docks beside it.
                area.Alignment = TabAlignment.Bottom;
                area.Dock = (DockStyle)Enum.Parse(typeof(DockStyle), dockState.ToString().Substring(4));
                area.Size = window.Size;
                Splitter splitter = new Splitter();
                splitter.Dock = area.Dock;
                Controls.Add(splitter);
            }
            Controls.Add(area);
            TabControl documents;
            if (m_Areas.TryGetValue(DockState.Document, out documents))
            {
                documents.BringToFront();
            }
            return area;
        }

        private void OnActiveDocumentChanged()
        {
            DockableWindow active = ActiveDocument;
            if (active != m_ActiveDocument)
            {
                m_ActiveDocument = active;
                if (ActiveDocumentChanged != null)
                {
                    ActiveDocumentChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
