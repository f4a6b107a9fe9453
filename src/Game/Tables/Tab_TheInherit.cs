/*
 * Holds one table row made of an id and a single integer list. Parse reads the list cell at Load
 * time or, when DataProvider.IsDelayLoad is set, on the first read of AchievementIdList.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_TheInherit
    public class Tab_TheInherit : IDataUnit
    {
        private int m_Id;
        private List<int> m_AchievementIdList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public List<int> AchievementIdList { get { if (!mIsInit) Init(); return m_AchievementIdList; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_Id = int.Parse(fields[0]);
            Parse(fields);
        }

        public int GetId()
        {
            return m_Id;
        }

        private void Init()
        {
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            // The whole second column goes to TabColumn.List, with int.Parse as the converter for
            // each item. Any columns after it are ignored.
            m_AchievementIdList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
