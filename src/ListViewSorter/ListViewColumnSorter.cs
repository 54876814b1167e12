using System.Collections;
using System.Windows.Forms;

namespace ListViewSorter
{
		/// <summary>
		/// Orders ListViewItems by the text of the column SortColumn, in the direction Order.
		/// </summary>
		public class ListViewColumnSorter : IComparer
		{
				/// <summary>
				/// This field must keep the derived type, as in ImageTextComparer, so that
				/// columns of numbers sort by value.
				/// </summary>
				private NumberCaseInsensitiveComparer ObjectCompare = new NumberCaseInsensitiveComparer();

				// The column to sort by; 0 at start.
				public int SortColumn { get; set; }

				// The direction to sort in; None (no sorting) at start.
				public SortOrder Order { get; set; }

				// Compare the SortColumn texts of two ListViewItem objects.
				public int Compare(object x, object y)
				{
						ListViewItem itemX = (ListViewItem)x;
						ListViewItem itemY = (ListViewItem)y;

						int result = ObjectCompare.Compare(itemX.SubItems[SortColumn].Text, itemY.SubItems[SortColumn].Text);

						if (Order == SortOrder.Ascending)
						{
								return result;
						}
						else if (Order == SortOrder.Descending)
						{
								// Descending is the opposite of the ascending result.
								return -result;
						}

						// With SortOrder.None all items compare equal.
						return 0;
				}
		}
}
