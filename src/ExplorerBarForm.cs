/*
 * Dockable command panel that passes every task-item click to the owning MainForm as the clicked
 * object's ToString() text. setMainForm must be called before any click, because the handler uses
 * m_MainForm directly.
 */
using DevExpress.XtraNavBar;
using System.Windows.Forms;

namespace ModuleToolX
{
    public partial class ExplorerBarForm : DockContent
    {

        MainForm m_MainForm;

        public ExplorerBarForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loading stays enabled at all times; only the save and module items follow the flag.
        /// </summary>
        public void enableGUI(bool enable)
        {
            taskItemAddModule.Enabled = enable;
            taskItemDeleteModule.Enabled = enable;
            taskItemSaveAll.Enabled = enable;
        }

        public void setMainForm(MainForm Form)
        {
            m_MainForm = Form;
        }

        /// <summary>
        /// The designer wires all four task items to this one handler, so MainForm tells them apart
        /// by the passed text.
        /// </summary>
        private void taskItemLoadFSXFiles_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            m_MainForm.ExplorerBarEvent(sender.ToString());
        }
    }
}
