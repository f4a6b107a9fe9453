/*
 * A row of a seven-column tab-separated table keyed by column 0. Columns 1 to 3 are '|' lists of
 * integers. The rest are parsed by Parse, either at once or, when DataProvider.IsDelayLoad is set
 * at load time, on the first read of any property but ID. For the row
 * "7\t101|102\t5|1\t2|2\t10\tName\t300", ID is 7, BonusIDList is [101, 102], GoalNum is 10 and
 * StrDictID is 300.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_AchievementBase
    public class Tab_AchievementBase : IDataUnit
    {
        private int m_ID;
        private List<int> m_BonusIDList;
        private List<int> m_BonusNumList;
        private List<int> m_BonusTypeList;
        private int m_GoalNum;
        private string m_Name;
        private int m_StrDictID;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public List<int> BonusIDList { get { if (!mIsInit) Init(); return m_BonusIDList; } }
        public List<int> BonusNumList { get { if (!mIsInit) Init(); return m_BonusNumList; } }
        public List<int> BonusTypeList { get { if (!mIsInit) Init(); return m_BonusTypeList; } }
        public int GoalNum { get { if (!mIsInit) Init(); return m_GoalNum; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public int StrDictID { get { if (!mIsInit) Init(); return m_StrDictID; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // A row with no tab gives IndexOf -1, and Substring throws, which
                // DataInstance.Load reports as a bad row. In this mode, bad later columns only
                // throw on the first property read.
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

        private void Parse(string[] fields)
        {
            m_BonusIDList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            m_BonusNumList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            m_BonusTypeList = TabColumn.List<int>(fields[3], s => int.Parse(s));
            m_GoalNum = int.Parse(fields[4]);
            m_Name = fields[5];
            m_StrDictID = int.Parse(fields[6]);
            mIsInit = true;
        }
    }
}
