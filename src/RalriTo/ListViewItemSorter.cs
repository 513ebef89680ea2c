using System;
using System.Collections;
using System.Windows.Forms;

namespace RalriTo
{
    /// <summary>
    /// Comparer for a ListView: it reads the text of one column of each item, compares it as text,
    /// number or date, then applies the sort order.
    /// </summary>
    public class ListViewItemSorter : IComparer
    {
        // Specifies the column to be sorted
        private int ColumnToSort;
        // Specifies the order in which to sort (i.e. 'Ascending').
        private SortOrder OrderOfSort;
        // Case insensitive comparer object
        private CaseInsensitiveComparer ObjectCompare;

        // The type to sort
        public enum SortType
        {
            Text,
            Number,
            DateTime
        }

        // Default type
        private SortType m_typeToSort = SortType.Text;

        // The type to sort
        public SortType TypeToSort
        {
            get { return m_typeToSort; }
            set { m_typeToSort = value; }
        }

        // Class constructor.  Initializes various elements
        public ListViewItemSorter()
        {
            // Initialize the column to '0'
            ColumnToSort = 0;

            // Initialize the sort order to 'none'
            OrderOfSort = SortOrder.None;

            // Initialize the CaseInsensitiveComparer object
            ObjectCompare = new CaseInsensitiveComparer();
        }

        // This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
        public int Compare(object x, object y)
        {
            int compareResult = 0;
            ListViewItem listviewX, listviewY;

            // Cast the objects to be compared to ListViewItem objects
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            // Get text
            string strX = listviewX.SubItems[ColumnToSort].Text;
            string strY = listviewY.SubItems[ColumnToSort].Text;

            // Determine what we want to compare
            if (m_typeToSort == SortType.Text)
            {
                // Text comparison
                compareResult = ObjectCompare.Compare(strX, strY);
            }
            else if (m_typeToSort == SortType.Number)
            {
                // Numeric compare
                // First, parse strings to numbers
                try
                {
                    long lngX = 0;
                    long lngY = 0;
                    // Empty text counts as 0. Text that is not a whole number, or overflows a
                    // long, makes the pair compare equal.
                    if (strX != "") lngX = Convert.ToInt64(strX);
                    if (strY != "") lngY = Convert.ToInt64(strY);

                    // next compare
                    if (lngX > lngY)
                    {
                        compareResult = 1;
                    }
                    else if (lngX < lngY)
                    {
                        compareResult = -1;
                    }
                    else
                    {
                        compareResult = 0;
                    }
                }
                catch (Exception)
                {
                    // Set a default value in case of an error
                    compareResult = 0;
                }
            }
            else if (m_typeToSort == SortType.DateTime)
            {
                // Date comparison
                // Convert items to dates and then compare
                try
                {
                    // If either value is empty, text comparison is used, so an empty cell sorts
                    // before any date.
                    if (strX == "" || strY == "")
                    {
                        // Pass these through a text comparison
                        compareResult = ObjectCompare.Compare(strX, strY);
                    }
                    else
                    {
                        // Parsing uses the current culture, so the same text can give a different
                        // date on another locale; unparsable text makes the pair compare equal.
                        DateTime dateX = Convert.ToDateTime(strX);
                        DateTime dateY = Convert.ToDateTime(strY);
                        if (dateX > dateY)
                        {
                            compareResult = 1;
                        }
                        else if (dateX < dateY)
                        {
                            compareResult = -1;
                        }
                        else
                        {
                            compareResult = 0;
                        }
                    }
                }
                catch (Exception)
                {
                    // If there is an error in the conversion, use a default value
                    compareResult = 0;
                }
            }

            // Determine whether the sort order is descending
            if (OrderOfSort == SortOrder.Ascending)
            {
                // Return the result of the comparison
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // Invert the result of the comparison.
                return (-compareResult);
            }
            else
            {
                // Return '0' to indicate that they are equal
                return 0;
            }
        }

        public int SortColumn
        {
            // Specifies the column to be sorted
            set
            {
                // Setting the same column again flips the order; a new column starts ascending.
                // From the initial state (column 0, None), setting 0 gives Ascending.
                if (ColumnToSort == value)
                {
                    if (Order == SortOrder.Ascending)
                        Order = SortOrder.Descending;
                    else
                        Order = SortOrder.Ascending;
                }
                else
                {
                    ColumnToSort = value;
                    Order = SortOrder.Ascending;
                }
            }

            get
            {
                return ColumnToSort;
            }
        }

        public SortOrder Order
        {
            // Specifies the order in which to sort (i.e. 'Ascending').
            get
            {
                return OrderOfSort;
            }
            set
            {
                OrderOfSort = value;
            }

        }
    }
}
