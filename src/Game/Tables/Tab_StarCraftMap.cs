/*
 * Holds one row of a map table with eleven tab-separated columns: column 0 is the id, and Parse
 * maps columns 1 to 10 in order onto integers, strings and two integer lists. Load parses
 * everything at once unless DataProvider.IsDelayLoad is set. In that case it keeps the row text,
 * and Init parses it on the first read of any property other than ID.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_StarCraftMap
    public class Tab_StarCraftMap : IDataUnit
    {
        private int m_ID;
        private int m_Difficult;
        private int m_GateCostNum;
        private int m_Group;
        private string m_Link;
        private string m_Name;
        private List<int> m_OccupyRewardList;
        private string m_Position;
        private List<int> m_RewardCountList;
        private int m_Score;
        private int m_Type;
        private bool mIsInit;
        private string dataRow = string.Empty;

        /// <summary>
        /// ID is read and written without calling Init, so looking rows up by id does not force the
        /// full parse.
        /// </summary>
        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int Difficult { get { if (!mIsInit) Init(); return m_Difficult; } }
        public int GateCostNum { get { if (!mIsInit) Init(); return m_GateCostNum; } }
        public int Group { get { if (!mIsInit) Init(); return m_Group; } }
        public string Link { get { if (!mIsInit) Init(); return m_Link; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public List<int> OccupyRewardList { get { if (!mIsInit) Init(); return m_OccupyRewardList; } }
        public string Position { get { if (!mIsInit) Init(); return m_Position; } }
        public List<int> RewardCountList { get { if (!mIsInit) Init(); return m_RewardCountList; } }
        public int Score { get { if (!mIsInit) Init(); return m_Score; } }
        public int Type { get { if (!mIsInit) Init(); return m_Type; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Example: for a row starting "7\t2\t", the text before the first tab is "7", so
                // m_ID becomes 7 and the other fields wait for Init.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            Parse(fields);
        }

        public int GetId()
        {
            return m_ID;
        }

        private void Init()
        {
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        /// <summary>
        /// Parse indexes fields directly, so a row with fewer than 11 columns throws
        /// IndexOutOfRangeException at the first missing index, after the earlier fields were set.
        /// Extra columns are ignored.
        /// </summary>
        private void Parse(string[] fields)
        {
            m_Difficult = int.Parse(fields[1]);
            m_GateCostNum = int.Parse(fields[2]);
            m_Group = int.Parse(fields[3]);
            m_Link = fields[4];
            m_Name = fields[5];
            // The list getters return this stored List itself, so a change made by one caller is
            // seen by every later reader of this row.
            m_OccupyRewardList = TabColumn.List<int>(fields[6], s => int.Parse(s));
            m_Position = fields[7];
            m_RewardCountList = TabColumn.List<int>(fields[8], s => int.Parse(s));
            m_Score = int.Parse(fields[9]);
            m_Type = int.Parse(fields[10]);
            mIsInit = true;
        }
    }
}
