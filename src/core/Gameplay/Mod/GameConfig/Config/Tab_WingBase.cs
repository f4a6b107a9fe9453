/*
 * Holds one tab-separated row of the wing base table and exposes its 25 columns as typed
 * properties. Load either parses every column at once or, when DataProvider.IsDelayLoad is true,
 * keeps the raw text and parses only the leading ID. In the delayed case, each getter other than
 * ID calls Init on its first read. Init splits the stored row, fills the remaining fields, sets
 * mIsInit and drops the text, so later reads return cached values. Load and Init repeat the same
 * column mapping, so a change to one must be mirrored in the other.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
namespace Shark
{
    /// <summary>
    /// Columns by index: 0 ID, 1 Name, 2 StateLevel, 3 FloorLevel, 4 IsBreak, 5 LevelLimit, 6 to 9
    /// pay pairs, 10 to 13 break pairs, 14 to 19 three attribute ID and value pairs, 20
    /// WingPowerMax, 21 WingPowerRecover, 22 FlySpeed, 23 QuickenFlySpeed, 24 AdvancedExp; a row
    /// needs at least 25 fields.
    /// </summary>
    public class Tab_WingBase : IDataUnit
    {
        /// <summary>
        /// Returns ID without forcing Init, because both Load paths fill ID; rows can be keyed by
        /// GetId before they are ever fully parsed.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        /// <summary>
        /// In delayed mode, the first read of any getter like this one parses every column, not
        /// just this one. Setters do not set mIsInit, so in delayed mode a value assigned before
        /// any read is replaced when that first read runs Init.
        /// </summary>
        public string Name
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        public int StateLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StateLevel;
            }
            set
            {
                m_StateLevel = value;
            }
        }

        public int FloorLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FloorLevel;
            }
            set
            {
                m_FloorLevel = value;
            }
        }

        public bool IsBreak
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsBreak;
            }
            set
            {
                m_IsBreak = value;
            }
        }

        public int LevelLimit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelLimit;
            }
            set
            {
                m_LevelLimit = value;
            }
        }

        /// <summary>
        /// Filled from columns 6 and 8, while PayItemList takes 7 and 9, so the two lists are
        /// parallel by index. A row with 101, 5, 102, 3 in columns 6 to 9 gives [101, 102] here and
        /// [5, 3] in PayItemList.
        /// </summary>
        public List<int> PayItemIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PayItemIDList;
            }
            set
            {
                m_PayItemIDList = value;
            }
        }

        public List<int> PayItemList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PayItemList;
            }
            set
            {
                m_PayItemList = value;
            }
        }

        /// <summary>
        /// Parallel to BreakItemList in the same way, built from columns 10 and 12 against 11 and
        /// 13. The getter returns the live list, so a caller adding to it changes the cached row
        /// data.
        /// </summary>
        public List<int> BreakItemIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BreakItemIDList;
            }
            set
            {
                m_BreakItemIDList = value;
            }
        }

        public List<int> BreakItemList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BreakItemList;
            }
            set
            {
                m_BreakItemList = value;
            }
        }

        /// <summary>
        /// The three attributes are kept as separate ID and value fields rather than lists, read
        /// from columns 14 to 19 in ID, value order.
        /// </summary>
        public int Attribute0ID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute0ID;
            }
            set
            {
                m_Attribute0ID = value;
            }
        }

        public int Attribute0Value
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute0Value;
            }
            set
            {
                m_Attribute0Value = value;
            }
        }

        public int Attribute1ID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute1ID;
            }
            set
            {
                m_Attribute1ID = value;
            }
        }

        public int Attribute1Value
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute1Value;
            }
            set
            {
                m_Attribute1Value = value;
            }
        }

        public int Attribute2ID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute2ID;
            }
            set
            {
                m_Attribute2ID = value;
            }
        }

        public int Attribute2Value
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute2Value;
            }
            set
            {
                m_Attribute2Value = value;
            }
        }

        public int WingPowerMax
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_WingPowerMax;
            }
            set
            {
                m_WingPowerMax = value;
            }
        }

        public int WingPowerRecover
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_WingPowerRecover;
            }
            set
            {
                m_WingPowerRecover = value;
            }
        }

        /// <summary>
        /// Parsed with the invariant culture, so 3.5 reads the same on every device locale. By
        /// contrast, 3,5 would read as 35 because the comma is taken as a group separator.
        /// </summary>
        public float FlySpeed
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FlySpeed;
            }
            set
            {
                m_FlySpeed = value;
            }
        }

        public float QuickenFlySpeed
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_QuickenFlySpeed;
            }
            set
            {
                m_QuickenFlySpeed = value;
            }
        }

        public int AdvancedExp
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AdvancedExp;
            }
            set
            {
                m_AdvancedExp = value;
            }
        }
        /// <summary>
        /// Call once per instance: in eager mode a second call appends another pair to each of the
        /// four lists, since they are never cleared.
        /// </summary>
        public void Load(string dataRow)
        {
            // On this path, malformed columns after the ID are not detected here but throw from
            // whichever getter is read first.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab, so a row starting 42 then a tab yields
                // 42. A row with no tab makes IndexOf return -1 and Substring throw.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Columns are read by fixed index. Fewer than 25 fields throws
            // IndexOutOfRangeException partway through, after earlier fields are already set, and
            // an empty or non-numeric integer field throws FormatException.
            string[] dataRowArrayNoLazy = dataRow.Split('\t');
            m_ID = Int32.Parse(dataRowArrayNoLazy[0]);
            m_Name = dataRowArrayNoLazy[1];
            m_StateLevel = Int32.Parse(dataRowArrayNoLazy[2]);
            m_FloorLevel = Int32.Parse(dataRowArrayNoLazy[3]);
            // Only the text TRUE in any letter case gives true; 1, yes or an empty field give
            // false without an error.
            m_IsBreak = dataRowArrayNoLazy[4].ToUpper().Equals("TRUE") ? true : false;
            m_LevelLimit = Int32.Parse(dataRowArrayNoLazy[5]);
            // Appends rather than assigns, starting from the lists created in the field
            // initializers, taking entries in column order 6, 7, 8, 9.
            m_PayItemIDList.Add(Int32.Parse(dataRowArrayNoLazy[6]));
            m_PayItemList.Add(Int32.Parse(dataRowArrayNoLazy[7]));
            m_PayItemIDList.Add(Int32.Parse(dataRowArrayNoLazy[8]));
            m_PayItemList.Add(Int32.Parse(dataRowArrayNoLazy[9]));
            m_BreakItemIDList.Add(Int32.Parse(dataRowArrayNoLazy[10]));
            m_BreakItemList.Add(Int32.Parse(dataRowArrayNoLazy[11]));
            m_BreakItemIDList.Add(Int32.Parse(dataRowArrayNoLazy[12]));
            m_BreakItemList.Add(Int32.Parse(dataRowArrayNoLazy[13]));
            m_Attribute0ID = Int32.Parse(dataRowArrayNoLazy[14]);
            m_Attribute0Value = Int32.Parse(dataRowArrayNoLazy[15]);
            m_Attribute1ID = Int32.Parse(dataRowArrayNoLazy[16]);
            m_Attribute1Value = Int32.Parse(dataRowArrayNoLazy[17]);
            m_Attribute2ID = Int32.Parse(dataRowArrayNoLazy[18]);
            m_Attribute2Value = Int32.Parse(dataRowArrayNoLazy[19]);
            m_WingPowerMax = Int32.Parse(dataRowArrayNoLazy[20]);
            m_WingPowerRecover = Int32.Parse(dataRowArrayNoLazy[21]);
            m_FlySpeed = Single.Parse(dataRowArrayNoLazy[22], CultureInfo.InvariantCulture);
            m_QuickenFlySpeed = Single.Parse(dataRowArrayNoLazy[23], CultureInfo.InvariantCulture);
            m_AdvancedExp = Int32.Parse(dataRowArrayNoLazy[24]);
            // Marking the row parsed keeps getters from calling Init, whose Split of the empty
            // dataRow would fail at index 1.
            mIsInit = true;
        }

        /// <summary>
        /// Starts at column 1 because the delayed Load already set m_ID. If a column fails to
        /// parse, mIsInit stays false, so the next read runs Init again and appends to lists that
        /// were already partly filled.
        /// </summary>
        private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
            m_Name = dataRowArray[1];
            m_StateLevel = Int32.Parse(dataRowArray[2]);
            m_FloorLevel = Int32.Parse(dataRowArray[3]);
            m_IsBreak = dataRowArray[4].ToUpper().Equals("TRUE") ? true : false;
            m_LevelLimit = Int32.Parse(dataRowArray[5]);
            m_PayItemIDList.Add(Int32.Parse(dataRowArray[6]));
            m_PayItemList.Add(Int32.Parse(dataRowArray[7]));
            m_PayItemIDList.Add(Int32.Parse(dataRowArray[8]));
            m_PayItemList.Add(Int32.Parse(dataRowArray[9]));
            m_BreakItemIDList.Add(Int32.Parse(dataRowArray[10]));
            m_BreakItemList.Add(Int32.Parse(dataRowArray[11]));
            m_BreakItemIDList.Add(Int32.Parse(dataRowArray[12]));
            m_BreakItemList.Add(Int32.Parse(dataRowArray[13]));
            m_Attribute0ID = Int32.Parse(dataRowArray[14]);
            m_Attribute0Value = Int32.Parse(dataRowArray[15]);
            m_Attribute1ID = Int32.Parse(dataRowArray[16]);
            m_Attribute1Value = Int32.Parse(dataRowArray[17]);
            m_Attribute2ID = Int32.Parse(dataRowArray[18]);
            m_Attribute2Value = Int32.Parse(dataRowArray[19]);
            m_WingPowerMax = Int32.Parse(dataRowArray[20]);
            m_WingPowerRecover = Int32.Parse(dataRowArray[21]);
            m_FlySpeed = Single.Parse(dataRowArray[22], CultureInfo.InvariantCulture);
            m_QuickenFlySpeed = Single.Parse(dataRowArray[23], CultureInfo.InvariantCulture);
            m_AdvancedExp = Int32.Parse(dataRowArray[24]);
            mIsInit = true;
            // Ordered after mIsInit is set, so the emptied string is never split again.
            dataRow = string.Empty;
        }

        private int m_ID;
        private string m_Name;
        private int m_StateLevel;
        private int m_FloorLevel;
        private bool m_IsBreak;
        private int m_LevelLimit;
        /// <summary>
        /// Created with the instance so both parse paths can append directly; a setter can swap in
        /// another list.
        /// </summary>
        private List<int> m_PayItemIDList = new List<int>();
        private List<int> m_PayItemList = new List<int>();
        private List<int> m_BreakItemIDList = new List<int>();
        private List<int> m_BreakItemList = new List<int>();
        private int m_Attribute0ID;
        private int m_Attribute0Value;
        private int m_Attribute1ID;
        private int m_Attribute1Value;
        private int m_Attribute2ID;
        private int m_Attribute2Value;
        private int m_WingPowerMax;
        private int m_WingPowerRecover;
        private float m_FlySpeed;
        private float m_QuickenFlySpeed;
        private int m_AdvancedExp;

        /// <summary>
        /// Raw row text, kept only between a delayed Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;
        private bool mIsInit = false;
    }
}
