/*
 * Holds one table row of an id, two integers and an integer list, SelectIDList. They are parsed
 * from tab-separated text during Load or, when DataProvider.IsDelayLoad is set, on the first
 * property read.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_ZiXuanLiBao
    public class Tab_ZiXuanLiBao : IDataUnit
    {
        private int m_ID;
        private int m_ItemYuanBaoNum;
        private int m_RMBID;
        private List<int> m_SelectIDList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int ItemYuanBaoNum { get { if (!mIsInit) Init(); return m_ItemYuanBaoNum; } }
        public int RMBID { get { if (!mIsInit) Init(); return m_RMBID; } }
        public List<int> SelectIDList { get { if (!mIsInit) Init(); return m_SelectIDList; } }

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

        /// <summary>
        /// Columns are read by position: 1 is ItemYuanBaoNum, 2 is RMBID and 3 is the list cell.
        /// Example: for a row whose first three columns are "5", "60" and "8", ID is 5,
        /// ItemYuanBaoNum 60 and RMBID 8.
        /// </summary>
        private void Parse(string[] fields)
        {
            m_ItemYuanBaoNum = int.Parse(fields[1]);
            m_RMBID = int.Parse(fields[2]);
            m_SelectIDList = TabColumn.List<int>(fields[3], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
