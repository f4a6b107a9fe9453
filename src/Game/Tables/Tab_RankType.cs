/*
 * Parses a row into an ID, a name and an integer list. Everything but the ID is deferred when
 * DataProvider.IsDelayLoad is true at Load.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_RankType
    public class Tab_RankType : IDataUnit
    {
        private int m_ID;
        private string m_Name;
        private List<int> m_RankIDList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        /// <summary>
        /// Returns the stored list itself, so changes a caller makes are seen by every later reader
        /// of this row.
        /// </summary>
        public List<int> RankIDList { get { if (!mIsInit) Init(); return m_RankIDList; } }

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
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_Name = fields[1];
            // The lambda converts each piece that TabColumn.List produces from this column with
            // int.Parse, so a non-numeric piece throws.
            m_RankIDList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
