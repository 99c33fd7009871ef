/*
 * Defines a docking content base whose padding and default dockable area confine it to document
 * tabs.
 */
using System.Windows.Forms;
using Fireball.Docking;

namespace ModuleToolX
{
    public class DockForm : DockableWindow
    {
    }

    public class DockContent : DockForm
    {
        public DockContent()
        {
            Padding = new Padding(1, 2, 1, 1);
            DockableAreas = DockAreas.Document;
        }
    }
}
