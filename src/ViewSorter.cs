/*
 * Comparer meant for a list view's ListViewItemSorter. It picks a text or a date comparison from
 * the column index and swaps the operands for descending order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace AttributesEditor
{
     /// <summary>
     /// Orders ListViewItems by the subitem in column col: ascending when ascending is true,
     /// descending when false.
     /// </summary>
     internal sealed class ViewSorter: System.Collections.IComparer
     {
         /// <summary>
         /// Index of the subitem to compare; only 0 to 4 have comparison rules.
         /// </summary>
         private int col;
         private bool ascending;

         public ViewSorter(int column, bool ascending)
         {
             col = column;
             this.ascending = ascending;
         }
         /// <summary>
         /// Descending order comes from swapping x and y, not from negating the result.
         /// </summary>
         int IComparer.Compare(object x, object y) {
             // 0, 1 and 4 are string fields //
             if (col == 0 || col == 1 || col == 4)
             {
	            if (ascending)
                 {
                    // String.Compare here uses the current culture's rules, not ordinal order.
                    return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                 }
                 else
                 {
                    return String.Compare(((ListViewItem)y).SubItems[col].Text, ((ListViewItem)x).SubItems[col].Text);
                 }
               }
               // 2 and 3 are the DateTime fields //
               else if (col == 2 || col == 3)
               {
	            if (ascending)
                {
                    // Both cells must parse as dates in the current culture; otherwise
                    // DateTime.Parse throws FormatException, for example on an empty cell.
                    return DateTime.Compare(DateTime.Parse(((ListViewItem)x).SubItems[col].Text), DateTime.Parse(((ListViewItem)y).SubItems[col].Text));
                }
                else
                {
                    return DateTime.Compare(DateTime.Parse(((ListViewItem)y).SubItems[col].Text), DateTime.Parse(((ListViewItem)x).SubItems[col].Text));
                }
             }
             else
             {
                // Any other column compares as equal, so it sets no order.
                return 0;
             }
         } //end Compare
     }//end ViewSorter class
}
