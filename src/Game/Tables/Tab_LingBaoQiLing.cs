/*
 * Holds one four-column row: an ID, a default attribute value and two integer lists, with item
 * counts in column 2 and item IDs in column 3. Parsing happens in Load, or in Init on the first
 * non-ID read when DataProvider.IsDelayLoad is set.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_LingBaoQiLing
    public class Tab_LingBaoQiLing : IDataUnit
    {
        private int m_Id;
        private int m_DefaultAttrValue;
        private List<int> m_ItemCountList;
        private List<int> m_ItemIdList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int DefaultAttrValue { get { if (!mIsInit) Init(); return m_DefaultAttrValue; } }
        public List<int> ItemCountList { get { if (!mIsInit) Init(); return m_ItemCountList; } }
        public List<int> ItemIdList { get { if (!mIsInit) Init(); return m_ItemIdList; } }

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
            m_DefaultAttrValue = int.Parse(fields[1]);
            // Counts are read from column 2, before the IDs in column 3. The two lists are built
            // separately by TabColumn.List, with no length check between them.
            m_ItemCountList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            m_ItemIdList = TabColumn.List<int>(fields[3], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
