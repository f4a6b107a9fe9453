/*
 * Maps one tab-separated player skin row of 18 fields, columns 0 to 17, to typed fields, with the
 * key exposed as ID rather than Id. Load parses every column at once or, when
 * DataProvider.IsDelayLoad is set, stores the raw row and parses only the ID. The first read of
 * any other property calls Init, which parses the remaining columns, sets mIsInit and empties the
 * stored row.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// Setters do not run the Init guard, so in delayed mode a value set on a property before any
    /// getter read is replaced when Init parses the stored row.
    /// </summary>
    public class Tab_PlayerSkinBase : IDataUnit
    {
        /// <summary>
        /// Load writes this field in both modes, so the ID getter reads it without an Init check.
        /// </summary>
        private int m_ID;
        /// <summary>
        ///     皮肤ID
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private string m_Name;
        /// <summary>
        ///     皮肤名称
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

        private int m_Sort;
        /// <summary>
        ///     分类排序
        /// </summary>
        public int Sort {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Sort;
            }
            set { m_Sort = value; }
        }

        private int m_OccupationLimit;
        /// <summary>
        ///     限定职业
        /// </summary>
        public int OccupationLimit {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_OccupationLimit;
            }
            set { m_OccupationLimit = value; }
        }

        private int m_SexLimit;
        /// <summary>
        ///     限定性别
        /// </summary>
        public int SexLimit {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_SexLimit;
            }
            set { m_SexLimit = value; }
        }

        private int m_EquipType;
        /// <summary>
        ///     装备类型
        /// </summary>
        public int EquipType {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_EquipType;
            }
            set { m_EquipType = value; }
        }

        private int m_ModelID;
        /// <summary>
        ///     模型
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

        /// <summary>
        /// This list always gets four entries, from columns 7 to 10 in order, regardless of
        /// PartsNumber; for example, column 9 lands at index 2.
        /// </summary>
        private List<int> m_PartColorIDList = new List<int>();
        /// <summary>
        ///     染色ID
        /// </summary>
        public List<int> PartColorIDList {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_PartColorIDList;
            }
            set { m_PartColorIDList = value; }
        }

        private int m_PartsNumber;
        /// <summary>
        ///     可染色部位数量
        /// </summary>
        public int PartsNumber {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_PartsNumber;
            }
            set { m_PartsNumber = value; }
        }

        private int m_LimitType;
        /// <summary>
        ///     限时类型
        /// </summary>
        public int LimitType {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_LimitType;
            }
            set { m_LimitType = value; }
        }

        private int m_LimitValue;
        /// <summary>
        ///     限时规则
        /// </summary>
        public int LimitValue {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_LimitValue;
            }
            set { m_LimitValue = value; }
        }

        private int m_UnLockItemId;
        /// <summary>
        ///     解锁道具
        /// </summary>
        public int UnLockItemId {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_UnLockItemId;
            }
            set { m_UnLockItemId = value; }
        }

        /// <summary>
        /// This is true only when column 15 upper-cases to "TRUE". Any other text, including "1" or
        /// an empty cell, gives false rather than an exception.
        /// </summary>
        private bool m_EquipOnGet;
        /// <summary>
        ///     直接装备
        /// </summary>
        public bool EquipOnGet {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_EquipOnGet;
            }
            set { m_EquipOnGet = value; }
        }

        private int m_AvatarExp;
        /// <summary>
        ///     进阶经验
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

        private int m_ExpireDays;
        /// <summary>
        ///     时限(天)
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

        /// <summary>
        /// This flag is false after a delayed Load until Init runs, and true after an eager Load.
        /// </summary>
        private bool mIsInit;
        /// <summary>
        /// This holds the raw line between a delayed Load and Init, which resets it to empty.
        /// </summary>
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The text before the first tab is parsed as the ID. On a row with no tab, IndexOf
                // returns -1 and Substring throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                // This returns with mIsInit still false, so the other fields keep their default
                // values until a getter triggers Init.
                return;
            }
            // Cells go straight to int.Parse, so a non-numeric cell throws FormatException, and a
            // row of fewer than 18 fields throws IndexOutOfRangeException.
            string[] strLst = dataRow.Split('\t');

            m_ID = int.Parse(strLst[0]);
            // Name keeps the raw cell text, without parsing or trimming.
            m_Name = strLst[1];
            m_Sort = int.Parse(strLst[2]);
            m_OccupationLimit = int.Parse(strLst[3]);
            m_SexLimit = int.Parse(strLst[4]);
            m_EquipType = int.Parse(strLst[5]);
            m_ModelID = int.Parse(strLst[6]);
            m_PartColorIDList.Add(int.Parse(strLst[7]));
            m_PartColorIDList.Add(int.Parse(strLst[8]));
            m_PartColorIDList.Add(int.Parse(strLst[9]));
            m_PartColorIDList.Add(int.Parse(strLst[10]));
            m_PartsNumber = int.Parse(strLst[11]);
            m_LimitType = int.Parse(strLst[12]);
            m_LimitValue = int.Parse(strLst[13]);
            m_UnLockItemId = int.Parse(strLst[14]);
            m_EquipOnGet = strLst[15].ToUpper().Equals("TRUE") ? true : false;
            m_AvatarExp = int.Parse(strLst[16]);
            m_ExpireDays = int.Parse(strLst[17]);
            mIsInit = true;
        }
        /// <summary>
        /// This returns the ID property, whose getter never runs Init, so id lookups do not parse
        /// the rest of a delayed row.
        /// </summary>
        public System.Int32 GetId()
        {
            return ID;
        }

        /// <summary>
        /// Init parses columns 1 to 17 in the same positions as Load's eager branch. It skips
        /// column 0 because the delayed Load already stored the ID.
        /// </summary>
        private void Init()
        {
            string[] strLst = dataRow.Split('\t');

            m_Name = strLst[1];
            m_Sort = int.Parse(strLst[2]);
            m_OccupationLimit = int.Parse(strLst[3]);
            m_SexLimit = int.Parse(strLst[4]);
            m_EquipType = int.Parse(strLst[5]);
            m_ModelID = int.Parse(strLst[6]);
            m_PartColorIDList.Add(int.Parse(strLst[7]));
            m_PartColorIDList.Add(int.Parse(strLst[8]));
            m_PartColorIDList.Add(int.Parse(strLst[9]));
            m_PartColorIDList.Add(int.Parse(strLst[10]));
            m_PartsNumber = int.Parse(strLst[11]);
            m_LimitType = int.Parse(strLst[12]);
            m_LimitValue = int.Parse(strLst[13]);
            m_UnLockItemId = int.Parse(strLst[14]);
            m_EquipOnGet = strLst[15].ToUpper().Equals("TRUE") ? true : false;
            m_AvatarExp = int.Parse(strLst[16]);
            m_ExpireDays = int.Parse(strLst[17]);
            mIsInit = true;
            // The stored row is cleared last, after every field holds its parsed value.
            dataRow = string.Empty;
        }
    }
}
