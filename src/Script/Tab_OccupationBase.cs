/*
 * Reads a tab-separated row of fourteen columns into an occupation record: a name, a role base ID,
 * six skill IDs, four more integers and a float. Load either parses every column at once or, under
 * DataProvider.IsDelayLoad, saves the row and reads only the ID. In the delayed case the first
 * read of any other property runs Init to parse the rest. Both paths must keep the same column
 * order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Shark
{
    public class Tab_OccupationBase : IDataUnit
    {
        private int m_ID;
        public int ID { get{ return m_ID;} set { m_ID = value; } }
        private string m_MenPaiName;
        public string MenPaiName { get{ if (!mIsInit) {Init();} return m_MenPaiName;} set { m_MenPaiName = value; } }
        private int m_RoleBaseId;
        public int RoleBaseId { get{ if (!mIsInit) {Init();} return m_RoleBaseId;} set { m_RoleBaseId = value; } }
        /// <summary>
        /// Holds columns 3 through 8 in order, six entries, so SkillList[0] comes from column 3 and
        /// SkillList[5] from column 8.
        /// </summary>
        private List<int> m_SkillList = new List<int>();
        public List<int> SkillList { get{ if (!mIsInit) {Init();} return m_SkillList;} set { m_SkillList = value; } }
        private int m_StarSoulSkillId;
        public int StarSoulSkillId { get{ if (!mIsInit) {Init();} return m_StarSoulSkillId;} set { m_StarSoulSkillId = value; } }
        private int m_DefaultModel;
        public int DefaultModel { get{ if (!mIsInit) {Init();} return m_DefaultModel;} set { m_DefaultModel = value; } }
        private int m_FemaleModel;
        public int FemaleModel { get{ if (!mIsInit) {Init();} return m_FemaleModel;} set { m_FemaleModel = value; } }
        private int m_DefaultWeapon;
        public int DefaultWeapon { get{ if (!mIsInit) {Init();} return m_DefaultWeapon;} set { m_DefaultWeapon = value; } }
        /// <summary>
        /// Parsed with InvariantCulture, so a dot is the decimal separator: "1.25" yields 1.25
        /// whatever the current locale is.
        /// </summary>
        private float m_HeightAdjustNumbered;
        public float HeightAdjustNumbered { get{ if (!mIsInit) {Init();} return m_HeightAdjustNumbered;} set { m_HeightAdjustNumbered = value; } }
        private string dataRow = string.Empty;
        private bool mIsInit = false;

        /// <summary>
        /// The row needs at least 14 fields, and extra fields are ignored. In delayed mode a bad
        /// value past column 0 throws only later, from the getter that first triggers Init.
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
            m_MenPaiName = content[1];
            m_RoleBaseId = int.Parse(content[2]);
            m_SkillList.Add(int.Parse(content[3]));
            m_SkillList.Add(int.Parse(content[4]));
            m_SkillList.Add(int.Parse(content[5]));
            m_SkillList.Add(int.Parse(content[6]));
            m_SkillList.Add(int.Parse(content[7]));
            m_SkillList.Add(int.Parse(content[8]));
            m_StarSoulSkillId = int.Parse(content[9]);
            m_DefaultModel = int.Parse(content[10]);
            m_FemaleModel = int.Parse(content[11]);
            m_DefaultWeapon = int.Parse(content[12]);
            // This is the only column parsed with an explicit culture. The int columns above use
            // int.Parse with the current culture, which accepts digits with an optional sign and
            // surrounding whitespace.
            m_HeightAdjustNumbered = float.Parse(content[13], CultureInfo.InvariantCulture);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Runs once, on the first property read after a delayed Load. Its Add calls append to
        /// SkillList, which is still empty at this point because the delayed branch of Load adds
        /// nothing.
        /// </summary>
        private void Init()
        {
            string[] content = this.dataRow.Split('\t'); 
            m_MenPaiName = content[1];
            m_RoleBaseId = int.Parse(content[2]);
            m_SkillList.Add(int.Parse(content[3]));
            m_SkillList.Add(int.Parse(content[4]));
            m_SkillList.Add(int.Parse(content[5]));
            m_SkillList.Add(int.Parse(content[6]));
            m_SkillList.Add(int.Parse(content[7]));
            m_SkillList.Add(int.Parse(content[8]));
            m_StarSoulSkillId = int.Parse(content[9]);
            m_DefaultModel = int.Parse(content[10]);
            m_FemaleModel = int.Parse(content[11]);
            m_DefaultWeapon = int.Parse(content[12]);
            m_HeightAdjustNumbered = float.Parse(content[13], CultureInfo.InvariantCulture);
            mIsInit = true;
            // Clearing the row after mIsInit is set means the record keeps only the parsed fields,
            // and Init is never called on the empty string.
            dataRow = string.Empty;
        }
    }

    public class Tab_OccupationBaseProvider: DataInstance<Tab_OccupationBase>
    {
    }
}
