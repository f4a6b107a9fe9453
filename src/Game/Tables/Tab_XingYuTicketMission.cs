/*
 * Holds one table row of an id and a StageList of integers. The list comes from the second
 * tab-separated column, parsed either in Load or, when DataProvider.IsDelayLoad is set, on the
 * first read of StageList.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_XingYuTicketMission
    public class Tab_XingYuTicketMission : IDataUnit
    {
        private int m_ID;
        private List<int> m_StageList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public List<int> StageList { get { if (!mIsInit) Init(); return m_StageList; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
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
            // Once Parse succeeds, dataRow is emptied and mIsInit is true. The getter then stops
            // calling here, and the row text is no longer kept.
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_StageList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
