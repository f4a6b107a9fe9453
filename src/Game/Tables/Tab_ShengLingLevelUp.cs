/*
 * Maps a six-column row to an Id and five integer lists. Each list column goes through
 * TabColumn.List with int.Parse per element. This happens either during Load or, when
 * DataProvider.IsDelayLoad is set, during the first read of a list property.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_ShengLingLevelUp
    public class Tab_ShengLingLevelUp : IDataUnit
    {
        private int m_Id;
        private List<int> m_AttrIdList;
        private List<int> m_AttrValueList;
        private List<int> m_IsActiveList;
        private List<int> m_ItemCountList;
        private List<int> m_ItemIdList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        /// <summary>
        /// Each list getter returns the stored instance. The five lists are built separately, and
        /// nothing checks that their lengths match.
        /// </summary>
        public List<int> AttrIdList { get { if (!mIsInit) Init(); return m_AttrIdList; } }
        public List<int> AttrValueList { get { if (!mIsInit) Init(); return m_AttrValueList; } }
        public List<int> IsActiveList { get { if (!mIsInit) Init(); return m_IsActiveList; } }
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
            m_AttrIdList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            m_AttrValueList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            // IsActiveList keeps the raw integers instead of turning them into bools the way the
            // single-flag columns do by comparing with zero.
            m_IsActiveList = TabColumn.List<int>(fields[3], s => int.Parse(s));
            m_ItemCountList = TabColumn.List<int>(fields[4], s => int.Parse(s));
            // Index 5 is the last column. A five-field row throws here after four lists have been
            // assigned, with mIsInit still false.
            m_ItemIdList = TabColumn.List<int>(fields[5], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
