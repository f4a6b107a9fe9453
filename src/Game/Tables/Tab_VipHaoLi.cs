/*
 * Holds one table row of five list columns, four of integers and one of strings. Parse reads them
 * from tab-separated text, either during Load or, when DataProvider.IsDelayLoad is set, when any
 * list property is first read.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_VipHaoLi
    public class Tab_VipHaoLi : IDataUnit
    {
        private int m_Id;
        private List<int> m_ParamIdList;
        private List<int> m_RewardIDList;
        private List<int> m_RewardNumberList;
        private List<string> m_TaskList;
        private List<int> m_UiInfoIdList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public List<int> ParamIdList { get { if (!mIsInit) Init(); return m_ParamIdList; } }
        public List<int> RewardIDList { get { if (!mIsInit) Init(); return m_RewardIDList; } }
        public List<int> RewardNumberList { get { if (!mIsInit) Init(); return m_RewardNumberList; } }
        public List<string> TaskList { get { if (!mIsInit) Init(); return m_TaskList; } }
        public List<int> UiInfoIdList { get { if (!mIsInit) Init(); return m_UiInfoIdList; } }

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

        /// <summary>
        /// Each cell is passed whole to TabColumn.List with a converter for each item. How a cell
        /// splits into items is up to TabColumn, not the tab split done here.
        /// </summary>
        private void Parse(string[] fields)
        {
            m_ParamIdList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            m_RewardIDList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            m_RewardNumberList = TabColumn.List<int>(fields[3], s => int.Parse(s));
            // TaskList uses the identity converter, so its items stay as raw text. The other lists
            // go through int.Parse and throw on items that are not numbers.
            m_TaskList = TabColumn.List<string>(fields[4], s => s);
            m_UiInfoIdList = TabColumn.List<int>(fields[5], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
