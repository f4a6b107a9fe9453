/*
 * Turns one tab-separated text row into a record of eight integer columns, parsed either at once
 * or on first use. Load checks DataProvider.IsDelayLoad: when it is set, Load keeps the row and
 * parses only the leading ID, and the first read of any other property runs Init to parse the
 * rest. When it is not set, Load parses every column immediately and marks the record initialized,
 * so Init never runs.
 */
using System;

namespace Shark
{
    public class Tab_MondayLuckDrawMissions : IDataUnit
    {
        private int m_ID;
        public int ID { get{ return m_ID;} set { m_ID = value; } }
        private int m_StrId;
        public int StrId { get{ if (!mIsInit) {Init();} return m_StrId;} set { m_StrId = value; } }
        private int m_RewardCount;
        public int RewardCount { get{ if (!mIsInit) {Init();} return m_RewardCount;} set { m_RewardCount = value; } }
        private int m_TypeParam;
        public int TypeParam { get{ if (!mIsInit) {Init();} return m_TypeParam;} set { m_TypeParam = value; } }
        private int m_FunctionId;
        public int FunctionId { get{ if (!mIsInit) {Init();} return m_FunctionId;} set { m_FunctionId = value; } }
        private int m_RefreshType;
        public int RefreshType { get{ if (!mIsInit) {Init();} return m_RefreshType;} set { m_RefreshType = value; } }
        private int m_UIInfoId;
        public int UIInfoId { get{ if (!mIsInit) {Init();} return m_UIInfoId;} set { m_UIInfoId = value; } }
        private int m_Param;
        public int Param { get{ if (!mIsInit) {Init();} return m_Param;} set { m_Param = value; } }
        private string dataRow = string.Empty;
        private bool mIsInit = false;

        /// <summary>
        /// The row needs at least eight tab-separated fields, and fields past index 7 are ignored.
        /// In the delayed branch the row must contain a tab, because IndexOf returns -1 when there
        /// is none and Substring(0, -1) throws.
        /// </summary>
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split keeps empty fields, so "5\t\t3" gives an empty column 1, which int.Parse
            // rejects with a FormatException.
            string[] content = dataRow.Split('\t'); 
            m_ID = int.Parse(content[0]);
            m_StrId = int.Parse(content[1]);
            m_RewardCount = int.Parse(content[2]);
            m_TypeParam = int.Parse(content[3]);
            m_FunctionId = int.Parse(content[4]);
            m_RefreshType = int.Parse(content[5]);
            m_UIInfoId = int.Parse(content[6]);
            m_Param = int.Parse(content[7]);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Runs at most once per instance, from the first getter read while mIsInit is false. It
        /// starts at column 1 because Load already set m_ID, and it must read the same indexes as
        /// Load's eager branch.
        /// </summary>
        private void Init()
        {
            string[] content = this.dataRow.Split('\t'); 
            m_StrId = int.Parse(content[1]);
            m_RewardCount = int.Parse(content[2]);
            m_TypeParam = int.Parse(content[3]);
            m_FunctionId = int.Parse(content[4]);
            m_RefreshType = int.Parse(content[5]);
            m_UIInfoId = int.Parse(content[6]);
            m_Param = int.Parse(content[7]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    public class Tab_MondayLuckDrawMissionsProvider: DataInstance<Tab_MondayLuckDrawMissions>
    {
    }
}
