/*
 * Holds a three-column row: an ID, an integer goal list from column 1 and a PaiHangIndex integer
 * from column 2. The row is parsed eagerly in Load, or lazily under DataProvider.IsDelayLoad.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_KaiFuPaiHangType
    public class Tab_KaiFuPaiHangType : IDataUnit
    {
        private int m_ID;
        private List<int> m_GoalList;
        private int m_PaiHangIndex;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        /// <summary>
        /// Returns the cached list instance, so every caller shares, and can modify, the same
        /// object.
        /// </summary>
        public List<int> GoalList { get { if (!mIsInit) Init(); return m_GoalList; } }
        public int PaiHangIndex { get { if (!mIsInit) Init(); return m_PaiHangIndex; } }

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
            m_GoalList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            m_PaiHangIndex = int.Parse(fields[2]);
            // Set only after both columns have converted without throwing.
            mIsInit = true;
        }
    }
}
