/*
 * Holds one tab-separated row of the pet base table as typed fields and binds that row type to a
 * provider. Load either parses every column at once or, when DataProvider.IsDelayLoad is set,
 * keeps the raw row and parses only the leading Id. In the delayed case every getter except Id
 * checks mIsInit and calls Init on its first read; Init parses the rest of the stored row and then
 * drops it. Column positions are fixed: a row needs at least 35 tab-separated fields, 0 through
 * 34, and any extra fields are ignored.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// Every getter except Id runs the same check-then-Init guard, so the first read of any of them
    /// fills all fields at once. Setters do not run the guard, so in delayed mode a value set
    /// before the first getter read is overwritten when Init later parses the row.
    /// </summary>
    public class Tab_PetBase : IDataUnit
    {
        /// <summary>
        /// Load sets this field in both modes, which is why the Id getter needs no Init guard.
        /// </summary>
        private int m_Id;
        /// <summary>
        ///     ID
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        private int m_Level;
        /// <summary>
        ///     宠物等级
        /// </summary>
        public int Level {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Level;
            }
            set { m_Level = value; }
        }

        private int m_Step;
        /// <summary>
        ///     宠物当前阶数
        /// </summary>
        public int Step {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Step;
            }
            set { m_Step = value; }
        }

        private string m_StepSprite;
        /// <summary>
        ///     阶数图片
        /// </summary>
        public string StepSprite {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_StepSprite;
            }
            set { m_StepSprite = value; }
        }

        private int m_Exp;
        /// <summary>
        ///     升级所需经验
        /// </summary>
        public int Exp {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Exp;
            }
            set { m_Exp = value; }
        }

        private int m_HpMax;
        /// <summary>
        ///     HP上限
        /// </summary>
        public int HpMax {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_HpMax;
            }
            set { m_HpMax = value; }
        }

        private int m_PMAttack;
        /// <summary>
        ///     物理攻击
        /// </summary>
        public int PMAttack {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_PMAttack;
            }
            set { m_PMAttack = value; }
        }

        private int m_PMDefence;
        /// <summary>
        ///     物理防御
        /// </summary>
        public int PMDefence {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_PMDefence;
            }
            set { m_PMDefence = value; }
        }

        /// <summary>
        /// This is the only float column. Load and Init parse column 8 with the invariant culture,
        /// so the row must use a dot as the decimal separator: "1.5" gives 1.5f whatever the device
        /// locale.
        /// </summary>
        private float m_Speed;
        /// <summary>
        ///     移动速度
        /// </summary>
        public float Speed {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Speed;
            }
            set { m_Speed = value; }
        }

        private int m_ItemID;
        /// <summary>
        ///     进阶消耗道具
        /// </summary>
        public int ItemID {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ItemID;
            }
            set { m_ItemID = value; }
        }

        private int m_ItemOreID;
        /// <summary>
        ///     挖矿道具
        /// </summary>
        public int ItemOreID {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ItemOreID;
            }
            set { m_ItemOreID = value; }
        }

        private int m_ItemOreCount;
        /// <summary>
        ///     挖矿获取数量
        /// </summary>
        public int ItemOreCount {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ItemOreCount;
            }
            set { m_ItemOreCount = value; }
        }

        private int m_MoneyType;
        /// <summary>
        ///     培养消耗货币类型
        /// </summary>
        public int MoneyType {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_MoneyType;
            }
            set { m_MoneyType = value; }
        }

        private int m_QuickItemCount;
        /// <summary>
        ///     培养宠物经验消耗的书数量
        /// </summary>
        public int QuickItemCount {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_QuickItemCount;
            }
            set { m_QuickItemCount = value; }
        }

        private int m_CombatPower;
        /// <summary>
        ///     战党
        /// </summary>
        public int CombatPower {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_CombatPower;
            }
            set { m_CombatPower = value; }
        }

        /// <summary>
        /// Parsing adds to this list rather than assigning it. The id at column 15+2k lands at
        /// index k and pairs with AttrValueList index k, read from column 16+2k, giving 10 entries
        /// in each list. For example, columns 15 and 16 form pair 0 and columns 33 and 34 form pair
        /// 9.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        public List<int> AttrIdList {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }
            set { m_AttrIdList = value; }
        }

        /// <summary>
        /// Each index holds the value for the attribute id at the same index in AttrIdList, as Load
        /// or Init builds them.
        /// </summary>
        private List<int> m_AttrValueList = new List<int>();
        public List<int> AttrValueList {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AttrValueList;
            }
            set { m_AttrValueList = value; }
        }

        /// <summary>
        /// This flag is false after a delayed Load and true after an eager Load or after Init. It
        /// decides whether the getters parse the stored row.
        /// </summary>
        private bool mIsInit;
        /// <summary>
        /// The raw row is kept only between a delayed Load and the first Init, and Init empties it
        /// afterwards.
        /// </summary>
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The Id is read from the text before the first tab without splitting the whole
                // row, so "1001\t5\t..." gives 1001. On a row with no tab, IndexOf returns -1 and
                // Substring throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                // This returns before mIsInit is set, so the other fields keep their defaults
                // until a getter triggers Init.
                return;
            }
            // int.Parse throws FormatException on a non-numeric cell, and a short row throws
            // IndexOutOfRangeException, so one malformed line stops the load.
            string[] strLst = dataRow.Split('\t');

            m_Id = int.Parse(strLst[0]);
            m_Level = int.Parse(strLst[1]);
            m_Step = int.Parse(strLst[2]);
            m_StepSprite = strLst[3];
            m_Exp = int.Parse(strLst[4]);
            m_HpMax = int.Parse(strLst[5]);
            m_PMAttack = int.Parse(strLst[6]);
            m_PMDefence = int.Parse(strLst[7]);
            m_Speed = float.Parse(strLst[8], System.Globalization.CultureInfo.InvariantCulture);
            m_ItemID = int.Parse(strLst[9]);
            m_ItemOreID = int.Parse(strLst[10]);
            m_ItemOreCount = int.Parse(strLst[11]);
            m_MoneyType = int.Parse(strLst[12]);
            m_QuickItemCount = int.Parse(strLst[13]);
            m_CombatPower = int.Parse(strLst[14]);
            // Columns 15 to 34 alternate between id and value, so each pair of Adds keeps the two
            // lists the same length.
            m_AttrIdList.Add(int.Parse(strLst[15]));
            m_AttrValueList.Add(int.Parse(strLst[16]));
            m_AttrIdList.Add(int.Parse(strLst[17]));
            m_AttrValueList.Add(int.Parse(strLst[18]));
            m_AttrIdList.Add(int.Parse(strLst[19]));
            m_AttrValueList.Add(int.Parse(strLst[20]));
            m_AttrIdList.Add(int.Parse(strLst[21]));
            m_AttrValueList.Add(int.Parse(strLst[22]));
            m_AttrIdList.Add(int.Parse(strLst[23]));
            m_AttrValueList.Add(int.Parse(strLst[24]));
            m_AttrIdList.Add(int.Parse(strLst[25]));
            m_AttrValueList.Add(int.Parse(strLst[26]));
            m_AttrIdList.Add(int.Parse(strLst[27]));
            m_AttrValueList.Add(int.Parse(strLst[28]));
            m_AttrIdList.Add(int.Parse(strLst[29]));
            m_AttrValueList.Add(int.Parse(strLst[30]));
            m_AttrIdList.Add(int.Parse(strLst[31]));
            m_AttrValueList.Add(int.Parse(strLst[32]));
            m_AttrIdList.Add(int.Parse(strLst[33]));
            m_AttrValueList.Add(int.Parse(strLst[34]));
            // This marks the row as parsed, so no getter calls Init afterwards.
            mIsInit = true;
        }
        /// <summary>
        /// This goes through the Id property, which never runs Init, so looking up a row by id in
        /// delayed mode does not parse its other columns.
        /// </summary>
        public System.Int32 GetId()
        {
            return Id;
        }

        /// <summary>
        /// Init repeats Load's eager parse for columns 1 onward and skips column 0, because the
        /// delayed Load already stored the Id. Any change to the column layout must be made both
        /// here and in Load.
        /// </summary>
        private void Init()
        {
            string[] strLst = dataRow.Split('\t');

            m_Level = int.Parse(strLst[1]);
            m_Step = int.Parse(strLst[2]);
            m_StepSprite = strLst[3];
            m_Exp = int.Parse(strLst[4]);
            m_HpMax = int.Parse(strLst[5]);
            m_PMAttack = int.Parse(strLst[6]);
            m_PMDefence = int.Parse(strLst[7]);
            m_Speed = float.Parse(strLst[8], System.Globalization.CultureInfo.InvariantCulture);
            m_ItemID = int.Parse(strLst[9]);
            m_ItemOreID = int.Parse(strLst[10]);
            m_ItemOreCount = int.Parse(strLst[11]);
            m_MoneyType = int.Parse(strLst[12]);
            m_QuickItemCount = int.Parse(strLst[13]);
            m_CombatPower = int.Parse(strLst[14]);
            m_AttrIdList.Add(int.Parse(strLst[15]));
            m_AttrValueList.Add(int.Parse(strLst[16]));
            m_AttrIdList.Add(int.Parse(strLst[17]));
            m_AttrValueList.Add(int.Parse(strLst[18]));
            m_AttrIdList.Add(int.Parse(strLst[19]));
            m_AttrValueList.Add(int.Parse(strLst[20]));
            m_AttrIdList.Add(int.Parse(strLst[21]));
            m_AttrValueList.Add(int.Parse(strLst[22]));
            m_AttrIdList.Add(int.Parse(strLst[23]));
            m_AttrValueList.Add(int.Parse(strLst[24]));
            m_AttrIdList.Add(int.Parse(strLst[25]));
            m_AttrValueList.Add(int.Parse(strLst[26]));
            m_AttrIdList.Add(int.Parse(strLst[27]));
            m_AttrValueList.Add(int.Parse(strLst[28]));
            m_AttrIdList.Add(int.Parse(strLst[29]));
            m_AttrValueList.Add(int.Parse(strLst[30]));
            m_AttrIdList.Add(int.Parse(strLst[31]));
            m_AttrValueList.Add(int.Parse(strLst[32]));
            m_AttrIdList.Add(int.Parse(strLst[33]));
            m_AttrValueList.Add(int.Parse(strLst[34]));
            mIsInit = true;
            // The stored row is cleared only after all fields are parsed and mIsInit is set.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// This class adds no members; everything it does comes from DataInstance&lt;Tab_PetBase&gt;,
    /// with Tab_PetBase as the row type.
    /// </summary>
    public class Tab_PetBaseProvider : DataInstance<Tab_PetBase>
    {
    }

}
