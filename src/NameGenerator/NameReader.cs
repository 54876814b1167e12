/*
 * Loads name tables from text files embedded in the assembly and returns them keyed by rank. Each
 * usable line holds four space-separated fields: name, frequency, cumulative frequency and rank.
 * NameInfo carries one such name, NameInfoPair joins a first and last name with a gender flag, and
 * NameTypeEnum records which kind of name a NameInfo holds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.IO;

namespace NameGenerator
{
    public class NameReader
    {
        public SortedList<long, NameInfo> GetNamesFromFile(NameTypeEnum ntType, string fileName)
        {
            SortedList<long, NameInfo> list = new SortedList<long, NameInfo>();

            // Read the file to import its names into the sorted list
            Assembly assembly = Assembly.GetExecutingAssembly();
            // fileName must be the full manifest resource name; if no resource matches, this
            // returns null and the StreamReader constructor throws.
            Stream stream = assembly.GetManifestResourceStream(fileName);
            TextReader tr = new StreamReader(stream);
            String dataText = tr.ReadToEnd();
            tr.Close();

            string[] dataRows = dataText.Split(new char[]{'\n'});

            foreach (string row in dataRows)
            {
                // Runs of spaces produce empty strings, which the next loop drops, so columns may
                // be padded to any width.
                string[] dataElements = row.Split(new char[]{' '});

                List<string> dataList = new List<string>();
                foreach (string element in dataElements)
                {
                    if (!element.Equals(""))
                    {
                        dataList.Add(element);
                    }
                }

                // Rows with any other field count, such as blank lines, are skipped silently. For
                // example, "SMITH  1.006  1.006  1" yields four fields and rank key 1.
                if (dataList.Count == 4)
                {
                    NameInfo ni = new NameInfo(ntType);
                    ni.Name = dataList[0];
                    // Invariant culture keeps '.' as the decimal separator whatever the user's
                    // locale.
                    ni.Frequency = Convert.ToDouble(dataList[1], CultureInfo.InvariantCulture);
                    ni.CumulativeFrequency = Convert.ToDouble(dataList[2], CultureInfo.InvariantCulture);
                    ni.Rank = Convert.ToInt64(dataList[3]);

                    // SortedList.Add throws ArgumentException on a repeated key, so two rows with
                    // the same rank abort the whole read.
                    list.Add(ni.Rank, ni);
                }
            }

            return list;
        }
    }


    /// <summary>
    /// CustomName defaults to false; NameHistory shows "--" instead of gender and ranks when a
    /// first name has it set.
    /// </summary>
    public class NameInfo
    {
        protected NameTypeEnum mNameType;

        protected string mName;

        protected double mFrequency;

        protected double mCumulativeFrequency;

        protected long mRank;

        protected bool mCustomName;

        public NameInfo(NameTypeEnum ntType)
        {
            mNameType = ntType;
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public double Frequency
        {
            get { return mFrequency; }
            set { mFrequency = value; }
        }

        public double CumulativeFrequency
        {
            get { return mCumulativeFrequency; }
            set { mCumulativeFrequency = value; }
        }

        public long Rank
        {
            get { return mRank; }
            set { mRank = value; }
        }

        public bool CustomName
        {
            get { return mCustomName; }
            set { mCustomName = value; }
        }

    }

    /// <summary>
    /// As a struct, a default NameInfoPair has both names null and Male false.
    /// </summary>
    public struct NameInfoPair
    {
        public NameInfo FirstName;

        public NameInfo LastName;

        public bool Male;
    }

    public enum NameTypeEnum
    {
        ntFIRST_NAME,

        ntLAST_NAME,

        ntMIDDLE_NAME
    }
}
