/*
 * Shows a list of generated name pairs in a sortable four-column grid, one row per pair. The
 * constructor copies and reverses the given list, the Load handler turns each pair into a row, and
 * each column header click updates one shared column sorter and re-sorts the rows. The sorter's
 * column and direction persist between clicks, so repeated clicks on the same header toggle the
 * direction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ListViewSorter;
using NameGenerator.Properties;

namespace NameGenerator
{
    public class NameHistory : Form
    {

        /// <summary>
        /// Holds the constructor's reversed copy; Load reads it to build the rows.
        /// </summary>
        protected List<NameInfoPair> mNameList;

        protected int mLastSortColumn;

        private ListViewColumnSorter mColumnSorter;

        private IContainer components;

        private ListView lvHistory;

        private ColumnHeader colFullName;

        private ColumnHeader colGender;

        private ColumnHeader colFirstNameRank;

        private ColumnHeader colLastNameRank;

        private ToolTip historyToolTip;

        /// <summary>
        /// Passing a null list makes the List copy constructor throw ArgumentNullException, so
        /// callers must pass a list, even an empty one.
        /// </summary>
        public NameHistory(List<NameInfoPair> nameList)
        {
            InitializeComponent();

            // A copy, reversed so that rows appear in reverse of the list order given; the
            // caller's list keeps its order.
            mNameList = new List<NameInfoPair>(nameList);
            mNameList.Reverse();

            mColumnSorter = new ListViewColumnSorter();
        }
        
        private void NameHistory_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.formIcon16;

            if (mNameList != null && mNameList.Count > 0)
            {
                foreach (NameInfoPair pair in mNameList)
                {
                    ListViewItem item = new ListViewItem();
                    // FirstName and LastName must both be set, or reading Name throws
                    // NullReferenceException.
                    item.Text = pair.FirstName.Name + " " + pair.LastName.Name;

                    // Only the first name's flag is checked; when it is set, the gender and both
                    // rank columns all show "--", even though the last name may have a rank.
                    // Either branch adds three sub-items, matching the three columns after Full
                    // Name.
                    if (pair.FirstName.CustomName)
                    {
                        item.SubItems.Add("--");
                        item.SubItems.Add("--");
                        item.SubItems.Add("--");
                    }
                    else
                    {
                        item.SubItems.Add((pair.Male) ? "Male" : "Female");
                        item.SubItems.Add(pair.FirstName.Rank.ToString());
                        item.SubItems.Add(pair.LastName.Rank.ToString());
                    }
                    
                    lvHistory.Items.Add(item);
                }
            }
        }

        private void lvHistory_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// For example, clicking column 2 sorts it ascending, clicking it again sorts descending,
        /// and then clicking column 3 restarts at ascending.
        /// </summary>
        private void lvHistory_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView myListView = (ListView)sender;

            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == mColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (mColumnSorter.Order == SortOrder.Ascending)
                {
                    mColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    mColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                mColumnSorter.SortColumn = e.Column;
                mColumnSorter.Order = SortOrder.Ascending;
            }

            // The sorter is set here, not in the constructor, so rows keep the given order until
            // the first click.
            // Changing SortColumn or Order alone does not reorder the rows. Sort reapplies the
            // sorter with the new settings.
            myListView.ListViewItemSorter = mColumnSorter;
            myListView.Sort();
        }

        /// <summary>
        /// Disposing components also disposes the tooltip, which InitializeComponent registered
        /// with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvHistory = new System.Windows.Forms.ListView();
            this.colFullName = new System.Windows.Forms.ColumnHeader();
            this.colGender = new System.Windows.Forms.ColumnHeader();
            this.colFirstNameRank = new System.Windows.Forms.ColumnHeader();
            this.colLastNameRank = new System.Windows.Forms.ColumnHeader();
            this.historyToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lvHistory
            // 
            this.lvHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFullName,
            this.colGender,
            this.colFirstNameRank,
            this.colLastNameRank});
            this.lvHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvHistory.FullRowSelect = true;
            this.lvHistory.GridLines = true;
            this.lvHistory.Location = new System.Drawing.Point(12, 12);
            this.lvHistory.Name = "lvHistory";
            this.lvHistory.Size = new System.Drawing.Size(720, 273);
            this.lvHistory.TabIndex = 1;
            this.lvHistory.UseCompatibleStateImageBehavior = false;
            this.lvHistory.View = System.Windows.Forms.View.Details;
            this.lvHistory.SelectedIndexChanged += new System.EventHandler(this.lvHistory_SelectedIndexChanged);
            this.lvHistory.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvHistory_ColumnClick);
            // 
            // colFullName
            // 
            this.colFullName.Text = "Full Name";
            this.colFullName.Width = 366;
            // 
            // colGender
            // 
            this.colGender.Text = "Gender";
            this.colGender.Width = 74;
            // 
            // colFirstNameRank
            // 
            this.colFirstNameRank.Text = "First Name Rank";
            this.colFirstNameRank.Width = 134;
            // 
            // colLastNameRank
            // 
            this.colLastNameRank.Text = "Last Name Rank";
            this.colLastNameRank.Width = 133;
            // 
            // NameHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 297);
            this.Controls.Add(this.lvHistory);
            this.Name = "NameHistory";
            this.Text = "Quick Fictional Name - Show History";
            this.Load += new System.EventHandler(this.NameHistory_Load);
            this.ResumeLayout(false);

        }

    }
}
