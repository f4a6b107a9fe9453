/*
 * Maps one tab-separated row of nine columns to an ID, integers, two integer lists and three
 * strings. When DataProvider.IsDelayLoad is true at Load, only the ID is read. The first access to
 * any other property then parses the remaining columns once.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_MaiDianSuit
    public class Tab_MaiDianSuit : IDataUnit
    {
        private int m_ID;
        private int m_Conditon;
        private List<int> m_ItemList;
        private string m_Name;
        private string m_Nameicon;
        private string m_NameiconSelect;
        private List<int> m_SkillList;
        private int m_Switch;
        private int m_System;
        private bool mIsInit;
        /// <summary>
        /// Stays empty in eager mode. It is also empty before Load, so a getter called then splits
        /// "" into a single field and Parse fails at fields[1].
        /// </summary>
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int Conditon { get { if (!mIsInit) Init(); return m_Conditon; } }
        public List<int> ItemList { get { if (!mIsInit) Init(); return m_ItemList; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public string Nameicon { get { if (!mIsInit) Init(); return m_Nameicon; } }
        public string NameiconSelect { get { if (!mIsInit) Init(); return m_NameiconSelect; } }
        public List<int> SkillList { get { if (!mIsInit) Init(); return m_SkillList; } }
        public int Switch { get { if (!mIsInit) Init(); return m_Switch; } }
        public int System { get { if (!mIsInit) Init(); return m_System; } }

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
            // Cleared only after Parse returns. If a column fails to parse, mIsInit stays false
            // and the next getter retries on the same text.
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_Conditon = int.Parse(fields[1]);
            m_ItemList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            // String columns are stored as they are, with no trimming, and an empty cell gives an
            // empty string.
            m_Name = fields[3];
            m_Nameicon = fields[4];
            m_NameiconSelect = fields[5];
            m_SkillList = TabColumn.List<int>(fields[6], s => int.Parse(s));
            m_Switch = int.Parse(fields[7]);
            m_System = int.Parse(fields[8]);
            mIsInit = true;
        }
    }
}
