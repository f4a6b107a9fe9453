/*
 * Maps one tab-separated player level attribute row of 11 fields, columns 0 to 10, to typed
 * fields. Load parses all of them at once or, under DataProvider.IsDelayLoad, keeps the raw row
 * and parses only the Id. Every other getter then calls Init on its first read; Init parses
 * columns 1 to 10, sets mIsInit and empties the stored row.
 */
namespace Shark
{
    public class Tab_PlayerLevelAttr : IDataUnit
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

        /// <summary>
        /// This is kept as the raw string of column 1, unlike the numeric columns around it.
        /// </summary>
        private string m_RoleID;
        /// <summary>
        ///     角色职业
        /// </summary>
        public string RoleID {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_RoleID;
            }
            set { m_RoleID = value; }
        }

        /// <summary>
        /// Column 2 is parsed with int.Parse, as is every column after it.
        /// </summary>
        private int m_level;
        /// <summary>
        ///     人物等级
        /// </summary>
        public int level {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_level;
            }
            set { m_level = value; }
        }

        private int m_MaxHP;
        /// <summary>
        ///     生命上线
        /// </summary>
        public int MaxHP {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_MaxHP;
            }
            set { m_MaxHP = value; }
        }

        private int m_PAttack;
        /// <summary>
        ///     物理攻击
        /// </summary>
        public int PAttack {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_PAttack;
            }
            set { m_PAttack = value; }
        }

        private int m_MAttack;
        /// <summary>
        ///     法术攻击
        /// </summary>
        public int MAttack {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_MAttack;
            }
            set { m_MAttack = value; }
        }

        private int m_PMDefense;
        /// <summary>
        ///     物法防御
        /// </summary>
        public int PMDefense {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_PMDefense;
            }
            set { m_PMDefense = value; }
        }

        private int m_Hit;
        /// <summary>
        ///     命中
        /// </summary>
        public int Hit {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Hit;
            }
            set { m_Hit = value; }
        }

        private int m_Dodge;
        /// <summary>
        ///     闪避
        /// </summary>
        public int Dodge {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Dodge;
            }
            set { m_Dodge = value; }
        }

        private int m_Critical;
        /// <summary>
        ///     暴击
        /// </summary>
        public int Critical {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Critical;
            }
            set { m_Critical = value; }
        }

        /// <summary>
        /// Column 10 is the last field parsed, so a row that does not reach it throws during
        /// parsing.
        /// </summary>
        private int m_MaxVitality;
        /// <summary>
        ///     气血值
        /// </summary>
        public int MaxVitality {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_MaxVitality;
            }
            set { m_MaxVitality = value; }
        }

        /// <summary>
        /// This flag is false after a delayed Load until a getter runs Init, and true after an
        /// eager Load.
        /// </summary>
        private bool mIsInit;
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed. On a row with no tab, IndexOf
                // returns -1 and Substring throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // A short row throws IndexOutOfRangeException, and a non-numeric cell from column 2 on
            // throws FormatException, stopping the load at that line.
            string[] strLst = dataRow.Split('\t');

            m_Id = int.Parse(strLst[0]);
            m_RoleID = strLst[1];
            m_level = int.Parse(strLst[2]);
            m_MaxHP = int.Parse(strLst[3]);
            m_PAttack = int.Parse(strLst[4]);
            m_MAttack = int.Parse(strLst[5]);
            m_PMDefense = int.Parse(strLst[6]);
            m_Hit = int.Parse(strLst[7]);
            m_Dodge = int.Parse(strLst[8]);
            m_Critical = int.Parse(strLst[9]);
            m_MaxVitality = int.Parse(strLst[10]);
            mIsInit = true;
        }
        /// <summary>
        /// This reads Id, which never runs Init, so fetching the id of a delayed row leaves its
        /// other columns unparsed.
        /// </summary>
        public System.Int32 GetId()
        {
            return Id;
        }

        /// <summary>
        /// Init mirrors Load's eager branch for columns 1 to 10 and does not touch m_Id, because
        /// the delayed Load already set it. A layout change must therefore be made in both places.
        /// </summary>
        private void Init()
        {
            string[] strLst = dataRow.Split('\t');

            m_RoleID = strLst[1];
            m_level = int.Parse(strLst[2]);
            m_MaxHP = int.Parse(strLst[3]);
            m_PAttack = int.Parse(strLst[4]);
            m_MAttack = int.Parse(strLst[5]);
            m_PMDefense = int.Parse(strLst[6]);
            m_Hit = int.Parse(strLst[7]);
            m_Dodge = int.Parse(strLst[8]);
            m_Critical = int.Parse(strLst[9]);
            m_MaxVitality = int.Parse(strLst[10]);
            mIsInit = true;
            // The row is emptied after mIsInit is set, releasing the stored line once every field
            // is filled.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// This class adds no members; DataInstance&lt;Tab_PlayerLevelAttr&gt; supplies its behaviour.
    /// </summary>
    public class Tab_PlayerLevelAttrProvider : DataInstance<Tab_PlayerLevelAttr>
    {
    }

}
