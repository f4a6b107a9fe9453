/*
 * Maps one row to an ID, a type integer and two integer lists built from columns 1 and 3. Parsing
 * happens in Load or is deferred to the first getter call under DataProvider.IsDelayLoad.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_IapGift2
    public class Tab_IapGift2 : IDataUnit
    {
        private int m_Id;
        private List<int> m_RmbIdList;
        private int m_Type;
        private List<int> m_WorldLvList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        /// <summary>
        /// Returns the stored List instance itself, so any change a caller makes to it is seen by
        /// every later reader of this row.
        /// </summary>
        public List<int> RmbIdList { get { if (!mIsInit) Init(); return m_RmbIdList; } }
        public int Type { get { if (!mIsInit) Init(); return m_Type; } }
        public List<int> WorldLvList { get { if (!mIsInit) Init(); return m_WorldLvList; } }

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
            // TabColumn.List turns the cell into a list, with int.Parse supplied as the converter
            // for its elements.
            m_RmbIdList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            m_Type = int.Parse(fields[2]);
            m_WorldLvList = TabColumn.List<int>(fields[3], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
