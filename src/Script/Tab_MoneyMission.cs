/*
 * Maps one tab-separated row of twelve columns to a mission record of string, int and long fields.
 * Load either parses all columns now or, when DataProvider.IsDelayLoad is set, stores the row and
 * parses only the ID. In that case the first read of any other property runs Init, which fills the
 * remaining fields from the stored row and then discards it. ID and GetId never trigger that
 * parse.
 */
using System;

namespace Shark
{
    public class Tab_MoneyMission : IDataUnit
    {
        private int m_ID;
        public int ID { get{ return m_ID;} set { m_ID = value; } }
        private string m_MissionDes;
        public string MissionDes { get{ if (!mIsInit) {Init();} return m_MissionDes;} set { m_MissionDes = value; } }
        private int m_TypeIndex;
        public int TypeIndex { get{ if (!mIsInit) {Init();} return m_TypeIndex;} set { m_TypeIndex = value; } }
        private int m_AchievementbaseID;
        public int AchievementbaseID { get{ if (!mIsInit) {Init();} return m_AchievementbaseID;} set { m_AchievementbaseID = value; } }
        private int m_Type;
        public int Type { get{ if (!mIsInit) {Init();} return m_Type;} set { m_Type = value; } }
        /// <summary>
        /// Parsed with long.Parse, so this column may go beyond the int range, up to
        /// 9,223,372,036,854,775,807, while the other numeric columns must fit in an int.
        /// </summary>
        private long m_GoalNum;
        public long GoalNum { get{ if (!mIsInit) {Init();} return m_GoalNum;} set { m_GoalNum = value; } }
        private int m_Param;
        public int Param { get{ if (!mIsInit) {Init();} return m_Param;} set { m_Param = value; } }
        private int m_MoneyType;
        public int MoneyType { get{ if (!mIsInit) {Init();} return m_MoneyType;} set { m_MoneyType = value; } }
        private int m_MoneyNum;
        public int MoneyNum { get{ if (!mIsInit) {Init();} return m_MoneyNum;} set { m_MoneyNum = value; } }
        private string m_MissionName;
        public string MissionName { get{ if (!mIsInit) {Init();} return m_MissionName;} set { m_MissionName = value; } }
        private int m_UIID;
        public int UIID { get{ if (!mIsInit) {Init();} return m_UIID;} set { m_UIID = value; } }
        private int m_ActiveID;
        public int ActiveID { get{ if (!mIsInit) {Init();} return m_ActiveID;} set { m_ActiveID = value; } }
        private string dataRow = string.Empty;
        private bool mIsInit = false;

        /// <summary>
        /// The column order is fixed: 0 is the ID, 1 and 9 are raw strings, 5 is a long and the
        /// rest are ints. A row with fewer than twelve fields throws IndexOutOfRangeException at
        /// the first missing index.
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
            // String columns are taken as they stand and never throw; two adjacent tabs give an
            // empty string here, not null.
            m_MissionDes = content[1];
            m_TypeIndex = int.Parse(content[2]);
            m_AchievementbaseID = int.Parse(content[3]);
            m_Type = int.Parse(content[4]);
            m_GoalNum = long.Parse(content[5]);
            m_Param = int.Parse(content[6]);
            m_MoneyType = int.Parse(content[7]);
            m_MoneyNum = int.Parse(content[8]);
            m_MissionName = content[9];
            m_UIID = int.Parse(content[10]);
            m_ActiveID = int.Parse(content[11]);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Mirrors the eager branch of Load column for column. Any change to the table layout has
        /// to be made in both places, or delayed and eager loading will produce different records
        /// from the same row.
        /// </summary>
        private void Init()
        {
            string[] content = this.dataRow.Split('\t'); 
            m_MissionDes = content[1];
            m_TypeIndex = int.Parse(content[2]);
            m_AchievementbaseID = int.Parse(content[3]);
            m_Type = int.Parse(content[4]);
            m_GoalNum = long.Parse(content[5]);
            m_Param = int.Parse(content[6]);
            m_MoneyType = int.Parse(content[7]);
            m_MoneyNum = int.Parse(content[8]);
            m_MissionName = content[9];
            m_UIID = int.Parse(content[10]);
            m_ActiveID = int.Parse(content[11]);
            mIsInit = true;
            // After this line the instance no longer keeps the row text. mIsInit, set just above,
            // stops any later getter from calling Init on the now-empty string.
            dataRow = string.Empty;
        }
    }

    public class Tab_MoneyMissionProvider: DataInstance<Tab_MoneyMission>
    {
    }
}
