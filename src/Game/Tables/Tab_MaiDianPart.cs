/*
 * Holds one tab-separated row: an integer ID, two integer lists and two integers. Load either
 * parses every column at once or, when DataProvider.IsDelayLoad is set, keeps the raw row and
 * reads only the ID. In delay mode the first non-ID getter calls Init, which runs Parse on the
 * stored text.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_MaiDianPart
    public class Tab_MaiDianPart : IDataUnit
    {
        private int m_ID;
        private List<int> m_AttributeIDList;
        private List<int> m_AttributeValueList;
        private int m_PayItem;
        private int m_PayItemID;
        private bool mIsInit;
        /// <summary>
        /// Holds the raw row only in delay mode, and Init clears it after parsing.
        /// </summary>
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public List<int> AttributeIDList { get { if (!mIsInit) Init(); return m_AttributeIDList; } }
        public List<int> AttributeValueList { get { if (!mIsInit) Init(); return m_AttributeValueList; } }
        public int PayItem { get { if (!mIsInit) Init(); return m_PayItem; } }
        public int PayItemID { get { if (!mIsInit) Init(); return m_PayItemID; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab, so "7\t..." gives ID 7. A row with no tab
                // makes IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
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
            m_AttributeIDList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            m_AttributeValueList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            m_PayItem = int.Parse(fields[3]);
            m_PayItemID = int.Parse(fields[4]);
            mIsInit = true;
        }
    }
}
