using System;
using System.Collections;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    public class ListViewColumnSorter: IComparer
    {
        /// <summary>
        /// Specifies the column to be sorted
        /// </summary>

        private int ColumnToSort;

        /// <summary>
        /// Specifies the order in which to sort (i.e. 'Ascending').
        /// </summary>

        private SortOrder OrderOfSort;

        /// <summary>
        /// Case insensitive comparer object
        /// </summary>

        private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>

        public ListViewColumnSorter()
        {
            // Column 0 is the item's own text, so sorting defaults to the first column.
            ColumnToSort = 0;

            // While Order is None, Compare returns 0 for every pair, so this sorter leaves the
            // list order unchanged until Order is set.
            OrderOfSort = SortOrder.None;

            // Items are compared by sub-item text, so numbers and dates sort as strings: "10"
            // comes before "9".
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>

        public int Compare(Object x, Object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;

            // Cast the objects to be compared to ListViewItem objects

            listviewX = (ListViewItem)x;
            // Both casts throw InvalidCastException if the list holds anything other than
            // ListViewItem objects.
            listviewY = (ListViewItem)y;

            // Compare the two items

            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

            // Calculate correct return value based on object comparison

            if (OrderOfSort == SortOrder.Ascending)
            {
                // Ascending sort is selected, return normal result of compare operation

                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation

                return (-compareResult);
            }
            else
            {
                // Return '0' to indicate they are equal

                return 0;
            }
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>

        public int SortColumn
        {
            set
            {
                // The value is not range-checked. An index past an item's sub-item count makes
                // Compare throw ArgumentOutOfRangeException.
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>

        public SortOrder Order
        {
            set
            {
                // The new order applies only when the ListView sorts again.
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }

    }
}
