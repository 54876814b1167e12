/*
 * Exercises the name generator through real forms. Helpers build name entries, find controls by
 * name, read the history ListView as rows of cell texts and simulate header clicks. MainForm tests
 * click its buttons, then open NameHistory through Show History and compare the rows. Reader tests
 * load the embedded lists directly. Parallel runs are off because Dispose closes every form in the
 * process-wide Application.OpenForms after each test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NameGenerator.Tests
{
    public class NameGeneratorTests : IDisposable
    {
        private static NameInfo Name(NameTypeEnum type, string name, long rank, bool custom = false)
        {
            NameInfo info = new NameInfo(type);
            info.Name = name;
            info.Rank = rank;
            info.CustomName = custom;
            return info;
        }

        private static NameInfoPair Pair(string first, long firstRank, string last, long lastRank, bool male, bool custom = false)
        {
            NameInfoPair pair = new NameInfoPair();
            pair.FirstName = Name(NameTypeEnum.ntFIRST_NAME, first, firstRank, custom);
            pair.LastName = Name(NameTypeEnum.ntLAST_NAME, last, lastRank, custom);
            pair.Male = male;
            return pair;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too. Single throws unless exactly one control has the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string[][] Rows(Form history)
        {
            // Each row holds the texts of all sub-items, with the item's own text as the first
            // cell.
            return Find<ListView>(history, "lvHistory").Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray())
                .ToArray();
        }

        // A header click raises the ListView's ColumnClick event.
        private static void ClickHeader(Form history, int column)
        {
            ListView view = Find<ListView>(history, "lvHistory");
            // OnColumnClick is protected, so reflection calls it to raise ColumnClick the way a
            // header click would.
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new ColumnClickEventArgs(column) });
        }

        private static MainForm StartMainForm()
        {
            MainForm main = new MainForm();
            // PerformClick only clicks a button that can be selected, and that needs its form to
            // be visible.
            main.Show();
            return main;
        }

        private static NameHistory ShowHistory(MainForm main)
        {
            Find<Button>(main, "btnShowHistory").PerformClick();
            // Takes the most recently opened history window, since earlier ones from the same test
            // stay open.
            return Application.OpenForms.OfType<NameHistory>().Last();
        }

        private static SortedList<long, NameInfo> ReadList(NameTypeEnum type, string list)
        {
            return new NameReader().GetNamesFromFile(type, "NameGenerator.Names." + list);
        }

        /// <summary>
        /// Runs after every test. ToList copies the open forms first because disposing one removes
        /// it from Application.OpenForms during the loop.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        [Fact]
        public void HistoryWindowListsNamesNewestFirstWithCustomRowsDashed()
        {
            List<NameInfoPair> list = new List<NameInfoPair>
            {
                Pair("MARY", 1, "SMITH", 1, false),
                Pair("JAMES", 1, "JONES", 4, true),
                Pair("Ann", 0, "Example", 0, true, true)
            };

            NameHistory history = new NameHistory(list);
            history.Show();

            Assert.Equal(16, history.Icon.Width);
            // Rows come newest first, the reverse of the list. The custom pair shows "--" for
            // gender and for both ranks.
            Assert.Equal(new[]
            {
                new[] { "Ann Example", "--", "--", "--" },
                new[] { "JAMES JONES", "Male", "1", "4" },
                new[] { "MARY SMITH", "Female", "1", "1" }
            }, Rows(history));
            Assert.Equal("MARY", list[0].FirstName.Name);
        }

        [Fact]
        public void HeaderClicksSortTheHistoryAscendingThenDescending()
        {
            NameHistory history = new NameHistory(new List<NameInfoPair>
            {
                Pair("B", 10, "X", 1, true), Pair("C", 2, "Y", 3, false), Pair("A", 9, "Z", 2, true)
            });
            history.Show();

            // Column 2 holds the first-name rank. One click sorts it ascending by number, so "10"
            // comes after "9" instead of before "2" as in text order.
            ClickHeader(history, 2);
            Assert.Equal(new[] { "2", "9", "10" }, Rows(history).Select(r => r[2]));
            // A second click on the same column reverses the order.
            ClickHeader(history, 2);
            Assert.Equal(new[] { "10", "9", "2" }, Rows(history).Select(r => r[2]));
            ClickHeader(history, 0);
            Assert.Equal(new[] { "A Z", "B X", "C Y" }, Rows(history).Select(r => r[0]));
        }

        [Fact]
        public void NameReaderReadsTheEmbeddedListsByRank()
        {
            SortedList<long, NameInfo> female = ReadList(NameTypeEnum.ntFIRST_NAME, "dist.female.first");

            // Keys are ranks, so female[1] is the top-ranked name, not the second entry.
            Assert.Equal("MARY", female[1].Name);
            Assert.Equal(2.629, female[1].Frequency);
            Assert.Equal(Enumerable.Range(1, female.Count).Select(r => (long)r), female.Keys);
            // A resource name that is not embedded makes the reader throw ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => ReadList(NameTypeEnum.ntFIRST_NAME, "missing"));

            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // German culture writes decimals with a comma. The frequency must still read as
                // 2.629, so parsing does not follow the current culture.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal(2.629, ReadList(NameTypeEnum.ntFIRST_NAME, "dist.female.first")[1].Frequency);
            }
            finally
            {
                // Restored in finally so a failed assertion does not leave later tests in German
                // culture.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void MainWindowStartsWithTitleAndIcon()
        {
            MainForm main = StartMainForm();

            Assert.Equal("Quick Fictional Name", main.Text);
            Assert.Equal(16, main.Icon.Width);
            Assert.True(Find<RadioButton>(main, "rbMale").Checked);
        }

        [Fact]
        public void GenerateMakesANameFromTheChosenGendersList()
        {
            MainForm main = StartMainForm();
            SortedList<long, NameInfo> lastNames = ReadList(NameTypeEnum.ntLAST_NAME, "dist.all.last");

            foreach (string gender in new[] { "Male", "Female" })
            {
                SortedList<long, NameInfo> firstNames = ReadList(NameTypeEnum.ntFIRST_NAME,
                    gender == "Male" ? "dist.male.first" : "dist.female.first");
                Find<RadioButton>(main, "rb" + gender).Checked = true;
                Find<Button>(main, "btnGenerate").PerformClick();

                string[] name = Find<TextBox>(main, "txtName").Text.Split(' ');
                // Single throws if the generated first name is absent from this gender's list.
                NameInfo first = firstNames.Values.Single(n => n.Name == name[0]);
                NameInfo last = lastNames.Values.Single(n => n.Name == name[1]);
                // The newest history row holds this name, the gender and both ranks as text.
                Assert.Equal(new[] { first.Name + " " + last.Name, gender, first.Rank.ToString(), last.Rank.ToString() },
                    Rows(ShowHistory(main))[0]);
            }
        }

        [Fact]
        public void AddCustomNameKeepsTheTypedNameAndSkipsBlank()
        {
            MainForm main = StartMainForm();
            TextBox text = Find<TextBox>(main, "txtName");

            text.Text = " Ann Example ";
            Find<Button>(main, "btnAddCustomName").PerformClick();
            text.Text = "   ";
            // Whitespace alone trims to empty, so this click adds nothing and only one row
            // results.
            Find<Button>(main, "btnAddCustomName").PerformClick();

            Assert.Equal(new[] { new[] { "Ann Example", "--", "--", "--" } }, Rows(ShowHistory(main)));
        }

        [Fact]
        public void ShowHistoryListsKeptNamesNewestFirstEveryTime()
        {
            MainForm main = StartMainForm();
            TextBox text = Find<TextBox>(main, "txtName");
            List<string> names = new List<string>();
            for (int i = 0; i < 30; i++)
            {
                Find<Button>(main, "btnGenerate").PerformClick();
                names.Insert(0, text.Text);
            }
            text.Text = "Ann";
            Find<Button>(main, "btnAddCustomName").PerformClick();

            string[][] rows = Rows(ShowHistory(main));
            // "Ann" has no space, so its last name is empty and the row reads "Ann " with a
            // trailing space.
            Assert.Equal(new[] { "Ann ", "--", "--", "--" }, rows[0]);
            Assert.Equal(names, rows.Skip(1).Select(r => r[0]));
            // A second history window shows the same rows, so opening one does not change the
            // order of the kept list.
            Assert.Equal(rows, Rows(ShowHistory(main)));
        }
    }
}
