/*
 * Checks the two comparers used to sort list views. NumberCaseInsensitiveComparer orders whole
 * numbers by value, even past the int range, and other text without regard to case.
 * ImageTextComparer orders by image index before text.
 */
using System;
using System.Windows.Forms;
using ListViewSorter;
using Xunit;

namespace NameGenerator.Tests
{
    public class ListViewSorterTests
    {
        [Fact]
        public void NumberCaseInsensitiveComparerComparesDigitsByValueAndTextIgnoringCase()
        {
            NumberCaseInsensitiveComparer comparer = new NumberCaseInsensitiveComparer();

            Assert.True(comparer.Compare("9", "10") < 0);
            Assert.True(comparer.Compare("3000000000", "9") > 0);
            Assert.True(comparer.Compare("apple", "Orange") < 0);
            Assert.Equal(0, comparer.Compare("A", "a"));
            // Text order once either value is not a whole number.
            Assert.True(comparer.Compare("10", "9a") < 0);
        }

        [Fact]
        public void ImageTextComparerSortsByImageIndexThenByText()
        {
            ListViewItem[] items =
            {
                new ListViewItem("10", 1), new ListViewItem("b", 0), new ListViewItem("9", 1),
                new ListViewItem("none"), new ListViewItem("a", 0)
            };

            Array.Sort(items, new ImageTextComparer());

            // Items without an image have index -1 and come first. Within image 1, "9" precedes
            // "10" because the texts compare as numbers.
            Assert.Equal(new[] { "none", "a", "b", "9", "10" }, Array.ConvertAll(items, i => i.Text));
        }
    }
}
