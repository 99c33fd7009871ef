using System;
using System.Collections;
using System.Windows.Forms;

namespace ModuleToolX.Tookit
{
    /// <summary>
    /// Inherits the IComparer class to create a way to sort the items in
    /// a owner drawn column
    /// </summary>
    class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Index into SubItems; 0 is the item's own text.
        /// </summary>
        private int col;
        /// <summary>
        /// Constructor.  By default, assign '0' as the column to be sorted
        /// </summary>
        public ListViewItemComparer()
        {
            col = 0;
        }

        /// <summary>
        /// Another Constructor to assign the the owner drawn column to be sorted
        /// </summary>
        /// <param name="column"></param>
        public ListViewItemComparer(int column)
        {
            col = column;
        }

        /// <summary>
        /// Implementation of the IComparer:Compare
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(object x, object y)
        {
            // Culture-sensitive, case-sensitive ordinal of the column text. col must exist on both
            // items, and null text sorts first.
            return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
        }
    }
}
