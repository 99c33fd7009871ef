// Stand-in for the outside navigation bar library DevExpress.XtraNavBar, which no package
// registry serves. It holds only the members that ModuleToolX calls: each group shows its caption
// with one clickable link per item link.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, SmallIconsList }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; }
    }

    public class NavBarItem
    {
        private bool m_Enabled = true;
        internal List<LinkLabel> Labels = new List<LinkLabel>();

        public string Caption { get; set; }

        public string Name { get; set; }

        public Image SmallImage { get; set; }

        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                foreach (LinkLabel label in Labels)
                {
                    label.Enabled = value;
                }
            }
        }

        public event NavBarLinkEventHandler LinkClicked;

        internal void OnLinkClicked(NavBarItemLink link)
        {
            if (LinkClicked != null)
            {
                LinkClicked(this, new NavBarLinkEventArgs(link));
            }
        }

        public override string ToString()
        {
            return Caption;
        }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            Item = item;
        }

        public NavBarItem Item { get; }
    }

    public class NavBarGroup
    {
        public string Caption { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Only stored: this stub draws every group open, where DevExpress collapses one whose
        /// Expanded is false.
        /// </summary>
        public bool Expanded { get; set; }

        public NavBarGroupStyle GroupStyle { get; set; }

        public List<NavBarItemLink> ItemLinks { get; } = new List<NavBarItemLink>();
    }

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
    }

    /// <summary>
    /// Lays its groups out top to bottom when initialization ends.
    /// </summary>
    public class NavBarControl : FlowLayoutPanel, ISupportInitialize
    {
        public NavBarControl()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
        }

        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();

        public List<NavBarItem> Items { get; } = new List<NavBarItem>();

        public NavBarGroup ActiveGroup { get; set; }

        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();

        public ViewInfo.AdvExplorerBarViewInfoRegistrator View { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Groups and links are drawn only here; later ones stay hidden until it runs again, while
        /// DevExpress shows them as added.
        /// </summary>
        public void EndInit()
        {
            Controls.Clear();
            foreach (NavBarGroup group in Groups)
            {
                Label caption = new Label();
                caption.Text = group.Caption;
                caption.Font = new Font(Font, FontStyle.Bold);
                caption.AutoSize = true;
                caption.Margin = new Padding(6, 10, 6, 4);
                Controls.Add(caption);
                foreach (NavBarItemLink link in group.ItemLinks)
                {
                    LinkLabel label = new LinkLabel();
                    label.Text = link.Item.Caption;
                    label.AutoSize = true;
                    label.Margin = new Padding(20, 3, 6, 3);
                    label.Enabled = link.Item.Enabled;
                    label.LinkClicked += delegate { link.Item.OnLinkClicked(link); };
                    link.Item.Labels.Add(label);
                    Controls.Add(label);
                }
            }
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class AdvExplorerBarViewInfoRegistrator
    {
    }
}
