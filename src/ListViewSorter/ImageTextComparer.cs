using System.Collections;
using System;
using System.Windows.Forms;

namespace ListViewSorter
{
		/// <summary>
		/// Orders ListViewItems by ImageIndex first and compares Text only when the indexes match,
		/// so rows group by image.
		/// </summary>
		public class ImageTextComparer : IComparer
		{
				/// <summary>
				/// This field must keep the derived type. Its Compare hides the base method instead
				/// of overriding it, so a base-typed reference would skip the numeric comparison.
				/// </summary>
				private NumberCaseInsensitiveComparer ObjectCompare;

				// Class constructor.
				public ImageTextComparer()
				{
						ObjectCompare = new NumberCaseInsensitiveComparer();
				}

				// Test the ImageIndex property values of two
				// ListViewItem objects.
				public int Compare(object x, object y)
				{
						int result;
						ListViewItem itemX;
						ListViewItem itemY;

						// Convert the generic objects passed in as arguments to
						// ListViewItem objects.
						itemX = (ListViewItem)x;
						itemY = (ListViewItem)y;

						// By default, the ObjectCompare.Compare method, which is
						// a System.Collections.CaseInsensitiveComparer object,
						// compares two items alphabetically (for example,
						// 'apple' is less than 'Orange'). The following code
						// evaluates the ImageIndex properties of the two ListView
						// items before evaluating the item text.
						int itemXImageIndex = itemX.ImageIndex;
						int itemYImageIndex = itemY.ImageIndex;

						// An item with no image has ImageIndex -1 and sorts before items that have
						// one.
						if (itemXImageIndex < itemYImageIndex)
						{
								// If the X item's ImageIndex property value is less than the
								// Y item's value, return a negative number.
								result = -1;
						}
						else if (itemXImageIndex == itemYImageIndex)
						{
								// If the two items have the same ImageIndex property value,
								// do an alphabetical comparison of their Text properties.
								result = ObjectCompare.Compare(itemX.Text, itemY.Text);
						}
						else
						{
								// If the X item's ImageIndex property value is greater than the
								// Y item's value, return a positive number.
								result = 1;
						}

						return (result);
				}
		}
}
