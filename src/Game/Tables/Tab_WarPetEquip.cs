/*
 * Holds one table row of two integer lists, three integers and a name, split from tab-separated
 * text. Parse fills them in column order, either inside Load or, under DataProvider.IsDelayLoad,
 * on the first read of any property other than Id. After that, Init frees the kept text.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_WarPetEquip
    public class Tab_WarPetEquip : IDataUnit
    {
        private int m_Id;
        private List<int> m_AttrIdList;
        private List<int> m_AttrValueList;
        private int m_Component;
        private int m_MaxStar;
        private int m_Quality;
        private string m_Name;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        /// <summary>
        /// The lists are returned as the stored objects, so a caller that adds or removes items
        /// changes this row for all later readers.
        /// </summary>
        public List<int> AttrIdList { get { if (!mIsInit) Init(); return m_AttrIdList; } }
        public List<int> AttrValueList { get { if (!mIsInit) Init(); return m_AttrValueList; } }
        public int Component { get { if (!mIsInit) Init(); return m_Component; } }
        public int MaxStar { get { if (!mIsInit) Init(); return m_MaxStar; } }
        public int Quality { get { if (!mIsInit) Init(); return m_Quality; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }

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
        /// The name is the last column used, at index 6, and columns past it are ignored. A row
        /// with only six columns throws IndexOutOfRangeException here, after every numeric field is
        /// already set.
        /// </summary>
        private void Parse(string[] fields)
        {
            m_AttrIdList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            m_AttrValueList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            m_Component = int.Parse(fields[3]);
            m_MaxStar = int.Parse(fields[4]);
            m_Quality = int.Parse(fields[5]);
            m_Name = fields[6];
            mIsInit = true;
        }
    }
}
