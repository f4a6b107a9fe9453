/*
 * Holds one row of a three-column tab-separated table, with Id, CDTime and CDGroupId at indices 0
 * to 2. It uses the same delayed scheme: under DataProvider.IsDelayLoad, Load parses only Id and
 * keeps the row text until a CDTime or CDGroupId getter calls Init; otherwise all three columns
 * are parsed at once.
 */
using UnityEngine;

namespace Shark
{
    /// <summary>
    /// 数据结构:Tab_CoolDownTime。
    /// </summary>
    public class Tab_CoolDownTime : IDataUnit
    {
        private int m_Id;
        private int m_CDTime;
        private int m_CDGroupId;
        private bool mIsInit = false;

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// CDTime
        /// </summary>
        public int CDTime
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_CDTime;
            }
            set { m_CDTime = value; }
        }

        /// <summary>
        /// CDGroupId
        /// </summary>
        public int CDGroupId
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_CDGroupId;
            }
            set { m_CDGroupId = value; }
        }

        /// <summary>
        /// 读数据
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] strArray = dataRow.Split('\t');
                m_Id = int.Parse(strArray[0]);
                m_CDTime = int.Parse(strArray[1]);
                m_CDGroupId = int.Parse(strArray[2]);
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Parses columns 1 and 2 of the stored row, then sets the flag and clears the text so it
        /// runs only once. A row with fewer than three cells throws IndexOutOfRangeException and
        /// leaves the flag false.
        /// </summary>
        private void Init()
        {
            string[] strArray = dataRow.Split('\t');
            m_CDTime = int.Parse(strArray[1]);
            m_CDGroupId = int.Parse(strArray[2]);
            mIsInit = true;
            dataRow = string.Empty;
        }

        private string dataRow = string.Empty;
    }
}
