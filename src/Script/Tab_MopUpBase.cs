/*
 * Parses a tab-separated row of nineteen columns into an item ID, a list of fifteen integers and
 * two trailing integers. When DataProvider.IsDelayLoad is set, Load stores the row and reads only
 * the ID, and Init fills the other fields on the first property read. Otherwise Load fills them
 * directly. The list starts empty and is filled by Add in only one of those two paths, because the
 * eager branch sets mIsInit and the delayed branch returns before adding anything.
 */
using System;
using System.Collections.Generic;

namespace Shark
{
    public class Tab_MopUpBase : IDataUnit
    {
        private int m_ID;
        public int ID { get{ return m_ID;} set { m_ID = value; } }
        private int m_ItemID;
        public int ItemID { get{ if (!mIsInit) {Init();} return m_ItemID;} set { m_ItemID = value; } }
        /// <summary>
        /// Holds columns 2 through 16 in order, so CountMaxList[0] comes from column 2 and
        /// CountMaxList[14] from column 16, which makes 15 entries once parsed.
        /// </summary>
        private List<int> m_CountMaxList = new List<int>();
        public List<int> CountMaxList { get{ if (!mIsInit) {Init();} return m_CountMaxList;} set { m_CountMaxList = value; } }
        private int m_CostType;
        public int CostType { get{ if (!mIsInit) {Init();} return m_CostType;} set { m_CostType = value; } }
        private int m_LimitLvl;
        public int LimitLvl { get{ if (!mIsInit) {Init();} return m_LimitLvl;} set { m_LimitLvl = value; } }
        private string dataRow = string.Empty;
        private bool mIsInit = false;

        /// <summary>
        /// The row needs at least 19 fields. In delayed mode only the ID is checked here, so a bad
        /// value in a later column throws only when a getter first runs Init.
        /// </summary>
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] content = dataRow.Split('\t'); 
            m_ID = int.Parse(content[0]);
            m_ItemID = int.Parse(content[1]);
            m_CountMaxList.Add(int.Parse(content[2]));
            m_CountMaxList.Add(int.Parse(content[3]));
            m_CountMaxList.Add(int.Parse(content[4]));
            m_CountMaxList.Add(int.Parse(content[5]));
            m_CountMaxList.Add(int.Parse(content[6]));
            m_CountMaxList.Add(int.Parse(content[7]));
            m_CountMaxList.Add(int.Parse(content[8]));
            m_CountMaxList.Add(int.Parse(content[9]));
            m_CountMaxList.Add(int.Parse(content[10]));
            m_CountMaxList.Add(int.Parse(content[11]));
            m_CountMaxList.Add(int.Parse(content[12]));
            m_CountMaxList.Add(int.Parse(content[13]));
            m_CountMaxList.Add(int.Parse(content[14]));
            m_CountMaxList.Add(int.Parse(content[15]));
            m_CountMaxList.Add(int.Parse(content[16]));
            // Columns 17 and 18 follow the fifteen list columns, so adding or removing a list
            // column shifts both of these indexes in Load and in Init.
            m_CostType = int.Parse(content[17]);
            m_LimitLvl = int.Parse(content[18]);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Appends to the existing list instead of replacing it. It depends on mIsInit to run only
        /// once, since a second run would push the count from 15 to 30.
        /// </summary>
        private void Init()
        {
            string[] content = this.dataRow.Split('\t'); 
            m_ItemID = int.Parse(content[1]);
            m_CountMaxList.Add(int.Parse(content[2]));
            m_CountMaxList.Add(int.Parse(content[3]));
            m_CountMaxList.Add(int.Parse(content[4]));
            m_CountMaxList.Add(int.Parse(content[5]));
            m_CountMaxList.Add(int.Parse(content[6]));
            m_CountMaxList.Add(int.Parse(content[7]));
            m_CountMaxList.Add(int.Parse(content[8]));
            m_CountMaxList.Add(int.Parse(content[9]));
            m_CountMaxList.Add(int.Parse(content[10]));
            m_CountMaxList.Add(int.Parse(content[11]));
            m_CountMaxList.Add(int.Parse(content[12]));
            m_CountMaxList.Add(int.Parse(content[13]));
            m_CountMaxList.Add(int.Parse(content[14]));
            m_CountMaxList.Add(int.Parse(content[15]));
            m_CountMaxList.Add(int.Parse(content[16]));
            m_CostType = int.Parse(content[17]);
            m_LimitLvl = int.Parse(content[18]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    public class Tab_MopUpBaseProvider: DataInstance<Tab_MopUpBase>
    {
    }
}
