/*
 * Maps one tab-separated pet battle skill row to typed fields: after the Id come a name and three
 * integer columns. Load parses all five columns at once or, when DataProvider.IsDelayLoad is set,
 * keeps the raw line and parses only the Id. Init then fills the rest on the first getter read.
 */
namespace Shark
{
    public class Tab_PetBattleSkill : IDataUnit
    {
        private int m_Id;
        /// <summary>
        ///     ID
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        private string m_Name;
        /// <summary>
        ///     名称
        /// </summary>
        public string Name {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set { m_Name = value; }
        }

        private int m_PassiveSkillId;
        /// <summary>
        ///     技能描述
        /// </summary>
        public int PassiveSkillId {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_PassiveSkillId;
            }
            set { m_PassiveSkillId = value; }
        }

        private int m_ItemId;
        /// <summary>
        ///     技能描述
        /// </summary>
        public int ItemId {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ItemId;
            }
            set { m_ItemId = value; }
        }

        private int m_ItemCount;
        /// <summary>
        ///     技能描述
        /// </summary>
        public int ItemCount {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ItemCount;
            }
            set { m_ItemCount = value; }
        }

        private bool mIsInit;
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The Id is the text before the first tab, so "12\t..." gives 12; Name and the
                // other columns wait for Init.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strLst = dataRow.Split('\t');

            m_Id = int.Parse(strLst[0]);
            // Name is stored as the raw cell text, with no trimming or parsing.
            m_Name = strLst[1];
            m_PassiveSkillId = int.Parse(strLst[2]);
            m_ItemId = int.Parse(strLst[3]);
            m_ItemCount = int.Parse(strLst[4]);
            mIsInit = true;
        }
        public System.Int32 GetId()
        {
            return Id;
        }

        /// <summary>
        /// Init parses columns 1 to 4 from the stored row and skips column 0, because Load already
        /// set m_Id. In delayed mode, a row shorter than five fields throws
        /// IndexOutOfRangeException here, on the first read, rather than at load time.
        /// </summary>
        private void Init()
        {
            string[] strLst = dataRow.Split('\t');

            m_Name = strLst[1];
            m_PassiveSkillId = int.Parse(strLst[2]);
            m_ItemId = int.Parse(strLst[3]);
            m_ItemCount = int.Parse(strLst[4]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// This empty subclass binds Tab_PetBattleSkill to DataInstance&lt;T&gt;.
    /// </summary>
    public class Tab_PetBattleSkillProvider : DataInstance<Tab_PetBattleSkill>
    {
    }

}
