/*
 * Parses one tab-separated row of twenty-two columns into an offline reward record of scalar
 * values and five integer lists, some of them filled in pairs from interleaved columns. When
 * DataProvider.IsDelayLoad is set, Load keeps the row and parses only the Id, and the first read
 * of any other property runs Init to parse the rest once. Otherwise Load parses everything and
 * marks the record initialized. Both paths read the same column indexes in the same order.
 */
using System;
using System.Collections.Generic;

namespace Shark
{
    public class Tab_OfflineReward : IDataUnit
    {
        private int m_Id;
        public int Id { get{ return m_Id;} set { m_Id = value; } }
        private int m_SceneType;
        public int SceneType { get{ if (!mIsInit) {Init();} return m_SceneType;} set { m_SceneType = value; } }
        /// <summary>
        /// Paired with RecAttrValueList by index. Columns 2 and 4 supply the IDs and columns 3 and
        /// 5 the values, so RecAttrIdList[1] (column 4) goes with RecAttrValueList[1] (column 5).
        /// Each list holds two entries.
        /// </summary>
        private List<int> m_RecAttrIdList = new List<int>();
        public List<int> RecAttrIdList { get{ if (!mIsInit) {Init();} return m_RecAttrIdList;} set { m_RecAttrIdList = value; } }
        private List<int> m_RecAttrValueList = new List<int>();
        public List<int> RecAttrValueList { get{ if (!mIsInit) {Init();} return m_RecAttrValueList;} set { m_RecAttrValueList = value; } }
        private int m_RecMinLv;
        public int RecMinLv { get{ if (!mIsInit) {Init();} return m_RecMinLv;} set { m_RecMinLv = value; } }
        private int m_RecMinDef;
        public int RecMinDef { get{ if (!mIsInit) {Init();} return m_RecMinDef;} set { m_RecMinDef = value; } }
        /// <summary>
        /// Paired with ViewDropNumList in the same way: levels come from columns 8 and 10 and
        /// counts from columns 9 and 11, two entries each, with index i of both lists describing
        /// the same pair.
        /// </summary>
        private List<int> m_ViewDroplevelList = new List<int>();
        public List<int> ViewDroplevelList { get{ if (!mIsInit) {Init();} return m_ViewDroplevelList;} set { m_ViewDroplevelList = value; } }
        private List<int> m_ViewDropNumList = new List<int>();
        public List<int> ViewDropNumList { get{ if (!mIsInit) {Init();} return m_ViewDropNumList;} set { m_ViewDropNumList = value; } }
        /// <summary>
        /// StandardExp and YuanShenExp are parsed as long, so these two columns may hold values
        /// beyond the int range; every other numeric column must fit in an int.
        /// </summary>
        private long m_StandardExp;
        public long StandardExp { get{ if (!mIsInit) {Init();} return m_StandardExp;} set { m_StandardExp = value; } }
        private int m_RecMinAttrpower;
        public int RecMinAttrpower { get{ if (!mIsInit) {Init();} return m_RecMinAttrpower;} set { m_RecMinAttrpower = value; } }
        private int m_StandardAttrpower;
        public int StandardAttrpower { get{ if (!mIsInit) {Init();} return m_StandardAttrpower;} set { m_StandardAttrpower = value; } }
        /// <summary>
        /// Holds columns 15 through 18 in order, four entries, so DropBoxIDList[3] comes from
        /// column 18.
        /// </summary>
        private List<int> m_DropBoxIDList = new List<int>();
        public List<int> DropBoxIDList { get{ if (!mIsInit) {Init();} return m_DropBoxIDList;} set { m_DropBoxIDList = value; } }
        private int m_KPM;
        public int KPM { get{ if (!mIsInit) {Init();} return m_KPM;} set { m_KPM = value; } }
        private long m_YuanShenExp;
        public long YuanShenExp { get{ if (!mIsInit) {Init();} return m_YuanShenExp;} set { m_YuanShenExp = value; } }
        private int m_PlayerLv;
        public int PlayerLv { get{ if (!mIsInit) {Init();} return m_PlayerLv;} set { m_PlayerLv = value; } }
        private string dataRow = string.Empty;
        private bool mIsInit = false;

        /// <summary>
        /// The row needs at least 22 fields. In delayed mode only the text before the first tab is
        /// parsed here, so a malformed later column throws from whichever getter first triggers
        /// Init.
        /// </summary>
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] content = dataRow.Split('\t'); 
            m_Id = int.Parse(content[0]);
            m_SceneType = int.Parse(content[1]);
            // Each ID is added right before its value, so both lists grow together and stay
            // aligned. Reordering these lines would break the pairing at index i.
            m_RecAttrIdList.Add(int.Parse(content[2]));
            m_RecAttrValueList.Add(int.Parse(content[3]));
            m_RecAttrIdList.Add(int.Parse(content[4]));
            m_RecAttrValueList.Add(int.Parse(content[5]));
            m_RecMinLv = int.Parse(content[6]);
            m_RecMinDef = int.Parse(content[7]);
            m_ViewDroplevelList.Add(int.Parse(content[8]));
            m_ViewDropNumList.Add(int.Parse(content[9]));
            m_ViewDroplevelList.Add(int.Parse(content[10]));
            m_ViewDropNumList.Add(int.Parse(content[11]));
            m_StandardExp = long.Parse(content[12]);
            m_RecMinAttrpower = int.Parse(content[13]);
            m_StandardAttrpower = int.Parse(content[14]);
            m_DropBoxIDList.Add(int.Parse(content[15]));
            m_DropBoxIDList.Add(int.Parse(content[16]));
            m_DropBoxIDList.Add(int.Parse(content[17]));
            m_DropBoxIDList.Add(int.Parse(content[18]));
            // Columns 19 to 21 come after the four drop box columns, so adding or removing a drop
            // box column shifts these three indexes in Load and in Init.
            m_KPM = int.Parse(content[19]);
            m_YuanShenExp = long.Parse(content[20]);
            m_PlayerLv = int.Parse(content[21]);
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Mirrors Load's eager branch index for index, starting at column 1 because Load already
        /// set m_Id. It appends to lists that are still empty, because the delayed branch of Load
        /// adds nothing, and mIsInit stops a second run that would double each list's length.
        /// </summary>
        private void Init()
        {
            string[] content = this.dataRow.Split('\t'); 
            m_SceneType = int.Parse(content[1]);
            m_RecAttrIdList.Add(int.Parse(content[2]));
            m_RecAttrValueList.Add(int.Parse(content[3]));
            m_RecAttrIdList.Add(int.Parse(content[4]));
            m_RecAttrValueList.Add(int.Parse(content[5]));
            m_RecMinLv = int.Parse(content[6]);
            m_RecMinDef = int.Parse(content[7]);
            m_ViewDroplevelList.Add(int.Parse(content[8]));
            m_ViewDropNumList.Add(int.Parse(content[9]));
            m_ViewDroplevelList.Add(int.Parse(content[10]));
            m_ViewDropNumList.Add(int.Parse(content[11]));
            m_StandardExp = long.Parse(content[12]);
            m_RecMinAttrpower = int.Parse(content[13]);
            m_StandardAttrpower = int.Parse(content[14]);
            m_DropBoxIDList.Add(int.Parse(content[15]));
            m_DropBoxIDList.Add(int.Parse(content[16]));
            m_DropBoxIDList.Add(int.Parse(content[17]));
            m_DropBoxIDList.Add(int.Parse(content[18]));
            m_KPM = int.Parse(content[19]);
            m_YuanShenExp = long.Parse(content[20]);
            m_PlayerLv = int.Parse(content[21]);
            mIsInit = true;
            // mIsInit is already true here, so clearing the stored row leaves later getters
            // reading the parsed fields without calling Init again.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Adds no members; it only binds DataInstance to the Tab_OfflineReward row type.
    /// </summary>
    public class Tab_OfflineRewardProvider: DataInstance<Tab_OfflineReward>
    {
    }
}
