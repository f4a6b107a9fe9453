/*
 * Represents one row of the wish table: an ID, ten integers gathered into ConsumMoneyList, and
 * four scalar columns. Load parses all 15 columns at once, or under DataProvider.IsDelayLoad keeps
 * the text and only the ID, leaving Init to parse the rest on the first read of any other
 * property. Init sets mIsInit and empties the saved text, so a successful parse is not repeated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
namespace Shark
{
    public class Tab_WishBase : IDataUnit
    {
        public int GetId()
        {
            return ID;
        }
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        /// <summary>
        /// Filled from columns 1 to 10 in order, so entry i comes from column i + 1; after one
        /// parse it holds ten values, and index 9 is column 10.
        /// </summary>
        public List<int> ConsumMoneyList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ConsumMoneyList;
            }
            set
            {
                m_ConsumMoneyList = value;
            }
        }

        public int AwardMoney
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AwardMoney;
            }
            set
            {
                m_AwardMoney = value;
            }
        }

        public int GratisCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GratisCount;
            }
            set
            {
                m_GratisCount = value;
            }
        }

        /// <summary>
        /// Parsed with the invariant culture, so 0.25 reads as a quarter on any device. By
        /// contrast, 0,25 would read as 25 because the comma counts as a group separator.
        /// </summary>
        public float Addition
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Addition;
            }
            set
            {
                m_Addition = value;
            }
        }

        public int AdditionCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AdditionCount;
            }
            set
            {
                m_AdditionCount = value;
            }
        }
        /// <summary>
        /// Call once per instance: a second eager call would push ten more values onto
        /// ConsumMoneyList.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab; a row without a tab makes Substring
                // throw.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Needs at least 15 fields; fewer throws IndexOutOfRangeException after earlier fields
            // are already set.
            string[] dataRowArrayNoLazy = dataRow.Split('\t');
            m_ID = Int32.Parse(dataRowArrayNoLazy[0]);
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArrayNoLazy[1]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArrayNoLazy[2]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArrayNoLazy[3]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArrayNoLazy[4]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArrayNoLazy[5]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArrayNoLazy[6]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArrayNoLazy[7]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArrayNoLazy[8]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArrayNoLazy[9]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArrayNoLazy[10]));
            m_AwardMoney = Int32.Parse(dataRowArrayNoLazy[11]);
            m_GratisCount = Int32.Parse(dataRowArrayNoLazy[12]);
            m_Addition = Single.Parse(dataRowArrayNoLazy[13], CultureInfo.InvariantCulture);
            m_AdditionCount = Int32.Parse(dataRowArrayNoLazy[14]);
            mIsInit = true;
        }

        /// <summary>
        /// Delayed counterpart of the eager branch, starting at column 1. If a column fails to
        /// parse, mIsInit stays false, and the next read appends the list values again before
        /// failing.
        /// </summary>
        private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArray[1]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArray[2]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArray[3]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArray[4]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArray[5]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArray[6]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArray[7]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArray[8]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArray[9]));
            m_ConsumMoneyList.Add(Int32.Parse(dataRowArray[10]));
            m_AwardMoney = Int32.Parse(dataRowArray[11]);
            m_GratisCount = Int32.Parse(dataRowArray[12]);
            m_Addition = Single.Parse(dataRowArray[13], CultureInfo.InvariantCulture);
            m_AdditionCount = Int32.Parse(dataRowArray[14]);
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ID;
        private List<int> m_ConsumMoneyList = new List<int>();
        private int m_AwardMoney;
        private int m_GratisCount;
        private float m_Addition;
        private int m_AdditionCount;

        /// <summary>
        /// Raw row text, kept only until Init has run.
        /// </summary>
        private string dataRow = string.Empty;
        private bool mIsInit = false;
    }
}
