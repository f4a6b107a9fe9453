/*
 * Parses a row into an Id, three integers and an integer list, in column order ItemCount, ItemId,
 * SpecialLevelList, UnlockLevel. Load either parses every column or, in delay mode, stores the row
 * for Init to parse on the first property read.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_ShengLingBase
    public class Tab_ShengLingBase : IDataUnit
    {
        private int m_Id;
        private int m_ItemCount;
        private int m_ItemId;
        private List<int> m_SpecialLevelList;
        private int m_UnlockLevel;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int ItemCount { get { if (!mIsInit) Init(); return m_ItemCount; } }
        public int ItemId { get { if (!mIsInit) Init(); return m_ItemId; } }
        public List<int> SpecialLevelList { get { if (!mIsInit) Init(); return m_SpecialLevelList; } }
        public int UnlockLevel { get { if (!mIsInit) Init(); return m_UnlockLevel; } }

        public void Load(string dataRow)
        {
            // The flag is read on each Load call, so rows loaded under different settings can be
            // in different states.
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
            m_ItemCount = int.Parse(fields[1]);
            m_ItemId = int.Parse(fields[2]);
            // Columns are read by fixed index, so adding or removing a column moves the list and
            // UnlockLevel onto the wrong text.
            m_SpecialLevelList = TabColumn.List<int>(fields[3], s => int.Parse(s));
            m_UnlockLevel = int.Parse(fields[4]);
            mIsInit = true;
        }
    }
}
