/*
 * Maps an eleven-column row to two integer lists and nine integers, keyed by ID. In delay mode
 * Load stores the raw text and reads just the ID. Any other getter then splits and parses the row
 * once through Init and Parse, after which the fields are returned directly.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_SYHRechargeAndConsumeCrossReward
    public class Tab_SYHRechargeAndConsumeCrossReward : IDataUnit
    {
        private int m_ID;
        private List<int> m_ItemIDList;
        private List<int> m_ItemNumList;
        private int m_acceptType;
        private int m_group;
        private int m_index;
        private int m_rankMax;
        private int m_rankMin;
        private int m_showModelId;
        private int m_tpye;
        private int m_valueMin;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public List<int> ItemIDList { get { if (!mIsInit) Init(); return m_ItemIDList; } }
        /// <summary>
        /// The two item lists are read from separate columns and their lengths are never compared,
        /// so code that indexes them together must not assume equal sizes.
        /// </summary>
        public List<int> ItemNumList { get { if (!mIsInit) Init(); return m_ItemNumList; } }
        public int acceptType { get { if (!mIsInit) Init(); return m_acceptType; } }
        public int group { get { if (!mIsInit) Init(); return m_group; } }
        public int index { get { if (!mIsInit) Init(); return m_index; } }
        public int rankMax { get { if (!mIsInit) Init(); return m_rankMax; } }
        public int rankMin { get { if (!mIsInit) Init(); return m_rankMin; } }
        public int showModelId { get { if (!mIsInit) Init(); return m_showModelId; } }
        public int tpye { get { if (!mIsInit) Init(); return m_tpye; } }
        public int valueMin { get { if (!mIsInit) Init(); return m_valueMin; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // This reads the same text as fields[0] in the eager branch, so both modes give
                // the same ID.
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
            m_ItemIDList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            m_ItemNumList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            m_acceptType = int.Parse(fields[3]);
            m_group = int.Parse(fields[4]);
            m_index = int.Parse(fields[5]);
            // rankMax comes from column 6 and rankMin from column 7. Parse does not check which
            // one is larger.
            m_rankMax = int.Parse(fields[6]);
            m_rankMin = int.Parse(fields[7]);
            m_showModelId = int.Parse(fields[8]);
            m_tpye = int.Parse(fields[9]);
            // Index 10 is the last column read, so a row with fewer than eleven fields throws
            // IndexOutOfRangeException at the first missing index.
            m_valueMin = int.Parse(fields[10]);
            mIsInit = true;
        }
    }
}
