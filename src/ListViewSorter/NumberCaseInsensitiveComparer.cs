using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace ListViewSorter
{
		public class NumberCaseInsensitiveComparer : CaseInsensitiveComparer
		{
				public NumberCaseInsensitiveComparer()
				{
				}

				// Compares two strings numerically when both hold whole numbers,
				// otherwise falls back to a case-insensitive comparison.
				public new int Compare(object x, object y)
				{
						// Both must be non-empty digit strings. "9" vs "10" then compares 9 < 10,
						// whereas text order puts "10" first.
						if ((x is string) && IsWholeNumber((string)x) && (y is string) && IsWholeNumber((string)y))
						{
								return base.Compare(Convert.ToInt64(x), Convert.ToInt64(y));
						}

						return base.Compare(x, y);
				}

				private bool IsWholeNumber(string strNumber)
				{
						Regex objNotWholePattern = new Regex("[^0-9]");
						return strNumber.Length > 0 && !objNotWholePattern.IsMatch(strNumber);
				}
		}
}
