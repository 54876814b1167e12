/*
 * Generates random full names from three embedded name lists and records each generated or typed
 * name in one history list. The constructor loads the male, female and last-name lists once.
 * Generate draws from them at random and Add Custom Name splits the text box contents; both append
 * a NameInfoPair to mHistory. Show History hands that list to a new NameHistory window, which
 * shows the names recorded so far.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NameGenerator.Properties;

namespace NameGenerator
{
    /// <summary>
    /// The main window. It makes random names from the embedded name lists, keeps names the user
    /// types as custom names, and shows all the names kept in a NameHistory window.
    /// </summary>
    public class MainForm : Form
    {

        /// <summary>
        /// Keyed by rank. The handlers only read Values, which SortedList keeps in key order and
        /// can index directly.
        /// </summary>
        protected SortedList<long, NameInfo> mMaleNames;

        protected SortedList<long, NameInfo> mFemaleNames;

        protected SortedList<long, NameInfo> mLastNames;

        protected List<NameInfoPair> mHistory = new List<NameInfoPair>();

        protected Random mRandom = new Random();

        private RadioButton rbMale;

        private RadioButton rbFemale;

        private TextBox txtName;

        private Button btnGenerate;

        private Button btnAddCustomName;

        private Button btnShowHistory;

        public MainForm()
        {
            InitializeComponent();

            NameReader reader = new NameReader();
            mMaleNames = reader.GetNamesFromFile(NameTypeEnum.ntFIRST_NAME, "NameGenerator.Names.dist.male.first");
            mFemaleNames = reader.GetNamesFromFile(NameTypeEnum.ntFIRST_NAME, "NameGenerator.Names.dist.female.first");
            mLastNames = reader.GetNamesFromFile(NameTypeEnum.ntLAST_NAME, "NameGenerator.Names.dist.all.last");
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Next(Count) returns an index from 0 to Count - 1, so any entry of the chosen list
            // can be picked.
            IList<NameInfo> firstNames = (rbMale.Checked) ? mMaleNames.Values : mFemaleNames.Values;

            NameInfoPair pair = new NameInfoPair();
            pair.FirstName = firstNames[mRandom.Next(firstNames.Count)];
            pair.LastName = mLastNames.Values[mRandom.Next(mLastNames.Count)];
            pair.Male = rbMale.Checked;
            mHistory.Add(pair);

            txtName.Text = pair.FirstName.Name + " " + pair.LastName.Name;
        }

        private void btnAddCustomName_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                return;
            }

            // The part before the first space is the first name, the rest the last name.
            int space = name.IndexOf(' ');
            NameInfoPair pair = new NameInfoPair();
            pair.FirstName = new NameInfo(NameTypeEnum.ntFIRST_NAME);
            pair.FirstName.Name = (space < 0) ? name : name.Substring(0, space);
            pair.FirstName.CustomName = true;
            pair.LastName = new NameInfo(NameTypeEnum.ntLAST_NAME);
            // With no space the last name is empty, so "Ann" gives the last name "". "Ann Lee
            // Smith" gives the first name "Ann" and the last name "Lee Smith".
            pair.LastName.Name = (space < 0) ? "" : name.Substring(space + 1);
            pair.LastName.CustomName = true;
            pair.Male = rbMale.Checked;
            mHistory.Add(pair);
        }

        private void btnShowHistory_Click(object sender, EventArgs e)
        {
            // Each click opens a new window on the current history.
            new NameHistory(mHistory).Show();
        }

        private void InitializeComponent()
        {
            this.rbMale = new System.Windows.Forms.RadioButton();
            this.rbFemale = new System.Windows.Forms.RadioButton();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btnAddCustomName = new System.Windows.Forms.Button();
            this.btnShowHistory = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbMale
            // 
            this.rbMale.Checked = true;
            this.rbMale.Location = new System.Drawing.Point(12, 12);
            this.rbMale.Name = "rbMale";
            this.rbMale.Size = new System.Drawing.Size(80, 24);
            this.rbMale.Text = "Male";
            // 
            // rbFemale
            // 
            this.rbFemale.Location = new System.Drawing.Point(98, 12);
            this.rbFemale.Name = "rbFemale";
            this.rbFemale.Size = new System.Drawing.Size(80, 24);
            this.rbFemale.Text = "Female";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(12, 42);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(360, 20);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(12, 72);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(112, 24);
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnAddCustomName
            // 
            this.btnAddCustomName.Location = new System.Drawing.Point(136, 72);
            this.btnAddCustomName.Name = "btnAddCustomName";
            this.btnAddCustomName.Size = new System.Drawing.Size(112, 24);
            this.btnAddCustomName.Text = "Add Custom Name";
            this.btnAddCustomName.Click += new System.EventHandler(this.btnAddCustomName_Click);
            // 
            // btnShowHistory
            // 
            this.btnShowHistory.Location = new System.Drawing.Point(260, 72);
            this.btnShowHistory.Name = "btnShowHistory";
            this.btnShowHistory.Size = new System.Drawing.Size(112, 24);
            this.btnShowHistory.Text = "Show History";
            this.btnShowHistory.Click += new System.EventHandler(this.btnShowHistory_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 108);
            this.Controls.Add(this.rbMale);
            this.Controls.Add(this.rbFemale);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btnAddCustomName);
            this.Controls.Add(this.btnShowHistory);
            this.Icon = Resources.formIcon16;
            this.Name = "MainForm";
            this.Text = "Quick Fictional Name";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
