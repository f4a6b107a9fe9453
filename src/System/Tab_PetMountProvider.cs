/*
 * Maps one tab-separated pet mount row of 27 fields, columns 0 to 26, to typed fields that include
 * three lists and three booleans. Load parses every column at once or, when
 * DataProvider.IsDelayLoad is set, stores the raw row and parses only the Id. Each other getter
 * then calls Init on its first read; Init parses the stored row, sets mIsInit and empties the row.
 * Load's eager branch and Init must keep the same column positions, or the delayed and eager modes
 * produce different objects.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// Reading any lazy property fills all of them, so the cost of parsing falls on whichever
    /// getter is touched first. Setters bypass that guard, so on a delayed row a value set before
    /// the first read is lost when Init runs.
    /// </summary>
    public class Tab_PetMount : IDataUnit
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

        private string m_Icon;
        /// <summary>
        ///     图标
        /// </summary>
        public string Icon {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Icon;
            }
            set { m_Icon = value; }
        }

        private int m_ModelID;
        /// <summary>
        ///     宠物坐骑FakeID
        /// </summary>
        public int ModelID {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ModelID;
            }
            set { m_ModelID = value; }
        }

        private string m_NameSprite;
        /// <summary>
        ///     名字图片
        /// </summary>
        public string NameSprite {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_NameSprite;
            }
            set { m_NameSprite = value; }
        }

        private int m_FakeObjID;
        /// <summary>
        ///     Fake对象ID
        /// </summary>
        public int FakeObjID {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_FakeObjID;
            }
            set { m_FakeObjID = value; }
        }

        /// <summary>
        /// This is kept as the raw cell string from column 6, not parsed as a number.
        /// </summary>
        private string m_UnlockStep;
        /// <summary>
        ///     模型名
        /// </summary>
        public string UnlockStep {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_UnlockStep;
            }
            set { m_UnlockStep = value; }
        }

        private int m_UnLockType;
        /// <summary>
        ///     技能描述
        /// </summary>
        public int UnLockType {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_UnLockType;
            }
            set { m_UnLockType = value; }
        }

        /// <summary>
        /// This list holds two entries, from columns 8 and 10, while UnLockParamSecList takes
        /// columns 9 and 11. Index 0 of both lists therefore comes from the adjacent columns 8 and
        /// 9, and index 1 from columns 10 and 11.
        /// </summary>
        private List<int> m_UnLockParamList = new List<int>();
        /// <summary>
        ///     解锁参数，对应阶一的时代坐骑 幻力和模度需求，如果跳阶需要满足后续进阶的条件
        /// </summary>
        public List<int> UnLockParamList {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_UnLockParamList;
            }
            set { m_UnLockParamList = value; }
        }

        private List<int> m_UnLockParamSecList = new List<int>();
        /// <summary>
        ///     解锁参数，对应阶一的时代坐骑 幻力和模度需求，如果跳阶需要满足后续进阶的条件
        /// </summary>
        public List<int> UnLockParamSecList {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_UnLockParamSecList;
            }
            set { m_UnLockParamSecList = value; }
        }

        /// <summary>
        /// This is true only when the cell upper-cases to "TRUE", so "true" and "True" give true.
        /// Text such as "1", "yes" or an empty cell gives false, and no exception is thrown.
        /// </summary>
        private bool m_FlyMount;
        /// <summary>
        ///     飞行坐骑
        /// </summary>
        public bool FlyMount {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_FlyMount;
            }
            set { m_FlyMount = value; }
        }

        /// <summary>
        /// This list gets five entries from columns 13 to 17 in order; for example, column 15 lands
        /// at index 2. Zeros in the table are kept as list entries, not skipped.
        /// </summary>
        private List<int> m_BattleSkillList = new List<int>();
        /// <summary>
        ///     战斗技能
        /// </summary>
        public List<int> BattleSkillList {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_BattleSkillList;
            }
            set { m_BattleSkillList = value; }
        }

        private int m_DescStrId;
        /// <summary>
        ///     坐骑已解锁描述文本
        /// </summary>
        public int DescStrId {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_DescStrId;
            }
            set { m_DescStrId = value; }
        }

        private int m_UnlockDescStrId;
        /// <summary>
        ///     坐骑未解锁描述文本
        /// </summary>
        public int UnlockDescStrId {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_UnlockDescStrId;
            }
            set { m_UnlockDescStrId = value; }
        }

        private int m_AvatarExp;
        /// <summary>
        ///     坐骑解锁获得的红颜，如果有后续进阶需要配置每个阶数段开始赠送的进阶经验
        /// </summary>
        public int AvatarExp {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AvatarExp;
            }
            set { m_AvatarExp = value; }
        }

        private int m_AvatarDesc;
        /// <summary>
        ///     坐骑红颜增加后的描述，常量表需要增加描述，比如：XXX红颜+1，其中XXX要读红颜增加表的名字
        /// </summary>
        public int AvatarDesc {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AvatarDesc;
            }
            set { m_AvatarDesc = value; }
        }

        /// <summary>
        /// Column 22 is parsed with the same case-insensitive "TRUE" test as FlyMount.
        /// </summary>
        private bool m_IsActiveShow;
        /// <summary>
        ///     历代坐骑界面中的坐骑可以出战
        /// </summary>
        public bool IsActiveShow {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsActiveShow;
            }
            set { m_IsActiveShow = value; }
        }

        private int m_RankFakeObjID;
        /// <summary>
        ///     历代坐骑界面中的坐骑fake
        /// </summary>
        public int RankFakeObjID {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_RankFakeObjID;
            }
            set { m_RankFakeObjID = value; }
        }

        private int m_ExpireDays;
        /// <summary>
        ///     阶位坐骑时限时间(天)
        /// </summary>
        public int ExpireDays {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ExpireDays;
            }
            set { m_ExpireDays = value; }
        }

        private int m_OpenServerDay;
        /// <summary>
        ///     历代坐骑中开服时间大于X天坐骑内容开启并且有角标提示
        /// </summary>
        public int OpenServerDay {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_OpenServerDay;
            }
            set { m_OpenServerDay = value; }
        }

        /// <summary>
        /// Column 26 is the last one read, so a row with only 26 fields fails here with
        /// IndexOutOfRangeException.
        /// </summary>
        private bool m_IsShowOnUI;
        /// <summary>
        ///     是否在界面显示
        /// </summary>
        public bool IsShowOnUI {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsShowOnUI;
            }
            set { m_IsShowOnUI = value; }
        }

        /// <summary>
        /// This flag is false after a delayed Load until Init runs, and true straight after an
        /// eager Load.
        /// </summary>
        private bool mIsInit;
        /// <summary>
        /// This holds the raw line only between a delayed Load and Init, which resets it to empty.
        /// </summary>
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the leading field is parsed here. On a row without a tab, IndexOf returns
                // -1 and Substring throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                // This leaves mIsInit false, so the first non-Id getter parses the stored row.
                return;
            }
            string[] strLst = dataRow.Split('\t');

            m_Id = int.Parse(strLst[0]);
            m_Name = strLst[1];
            m_Icon = strLst[2];
            // ModelID and FakeObjID, at columns 3 and 5, are parsed as int, while Icon and
            // NameSprite next to them, at columns 2 and 4, stay strings.
            m_ModelID = int.Parse(strLst[3]);
            m_NameSprite = strLst[4];
            m_FakeObjID = int.Parse(strLst[5]);
            m_UnlockStep = strLst[6];
            m_UnLockType = int.Parse(strLst[7]);
            // The interleaved Adds give UnLockParamList columns 8 and 10 and UnLockParamSecList
            // columns 9 and 11, two entries each.
            m_UnLockParamList.Add(int.Parse(strLst[8]));
            m_UnLockParamSecList.Add(int.Parse(strLst[9]));
            m_UnLockParamList.Add(int.Parse(strLst[10]));
            m_UnLockParamSecList.Add(int.Parse(strLst[11]));
            m_FlyMount = strLst[12].ToUpper().Equals("TRUE") ? true : false;
            m_BattleSkillList.Add(int.Parse(strLst[13]));
            m_BattleSkillList.Add(int.Parse(strLst[14]));
            m_BattleSkillList.Add(int.Parse(strLst[15]));
            m_BattleSkillList.Add(int.Parse(strLst[16]));
            m_BattleSkillList.Add(int.Parse(strLst[17]));
            m_DescStrId = int.Parse(strLst[18]);
            m_UnlockDescStrId = int.Parse(strLst[19]);
            m_AvatarExp = int.Parse(strLst[20]);
            m_AvatarDesc = int.Parse(strLst[21]);
            m_IsActiveShow = strLst[22].ToUpper().Equals("TRUE") ? true : false;
            m_RankFakeObjID = int.Parse(strLst[23]);
            m_ExpireDays = int.Parse(strLst[24]);
            m_OpenServerDay = int.Parse(strLst[25]);
            m_IsShowOnUI = strLst[26].ToUpper().Equals("TRUE") ? true : false;
            mIsInit = true;
        }
        /// <summary>
        /// This reads Id, whose getter skips Init, so id lookups never force the rest of the row to
        /// be parsed.
        /// </summary>
        public System.Int32 GetId()
        {
            return Id;
        }

        /// <summary>
        /// Init parses columns 1 to 26 from the stored row in the same order as Load. It leaves
        /// m_Id alone because the delayed Load already set it.
        /// </summary>
        private void Init()
        {
            string[] strLst = dataRow.Split('\t');

            m_Name = strLst[1];
            m_Icon = strLst[2];
            m_ModelID = int.Parse(strLst[3]);
            m_NameSprite = strLst[4];
            m_FakeObjID = int.Parse(strLst[5]);
            m_UnlockStep = strLst[6];
            m_UnLockType = int.Parse(strLst[7]);
            m_UnLockParamList.Add(int.Parse(strLst[8]));
            m_UnLockParamSecList.Add(int.Parse(strLst[9]));
            m_UnLockParamList.Add(int.Parse(strLst[10]));
            m_UnLockParamSecList.Add(int.Parse(strLst[11]));
            m_FlyMount = strLst[12].ToUpper().Equals("TRUE") ? true : false;
            m_BattleSkillList.Add(int.Parse(strLst[13]));
            m_BattleSkillList.Add(int.Parse(strLst[14]));
            m_BattleSkillList.Add(int.Parse(strLst[15]));
            m_BattleSkillList.Add(int.Parse(strLst[16]));
            m_BattleSkillList.Add(int.Parse(strLst[17]));
            m_DescStrId = int.Parse(strLst[18]);
            m_UnlockDescStrId = int.Parse(strLst[19]);
            m_AvatarExp = int.Parse(strLst[20]);
            m_AvatarDesc = int.Parse(strLst[21]);
            m_IsActiveShow = strLst[22].ToUpper().Equals("TRUE") ? true : false;
            m_RankFakeObjID = int.Parse(strLst[23]);
            m_ExpireDays = int.Parse(strLst[24]);
            m_OpenServerDay = int.Parse(strLst[25]);
            m_IsShowOnUI = strLst[26].ToUpper().Equals("TRUE") ? true : false;
            mIsInit = true;
            // The row is emptied after mIsInit is set, so the stored text is released once the
            // fields hold the parsed values.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// This class adds no members; DataInstance&lt;Tab_PetMount&gt; supplies everything, with
    /// Tab_PetMount as its row type.
    /// </summary>
    public class Tab_PetMountProvider : DataInstance<Tab_PetMount>
    {
    }

}
