/*
 * Wraps one tab-separated row of the wing transmog table, 31 columns, as typed properties. Load
 * parses the whole row unless DataProvider.IsDelayLoad is true; in that case it keeps the text and
 * reads only the leading ID. The first read of any other property then runs Init, which splits the
 * row, fills every remaining field, sets mIsInit and clears the text. Load and Init repeat the
 * same column mapping, so editing one requires editing the other.
 */
using System;
using System.Collections.Generic;
namespace Shark
{
    /// <summary>
    /// Columns by index: 0 ID, 1 Name, 2 IsShowAfterGetting, 3 DescribeID, 4 KPJDesStrID, 5
    /// UnlockWingDesStrID, 6 DictionaryID, 7 UnlockType, 8 UnlockID, 9 CharWingID, 10 EffectID, 11
    /// to 14 WingModelIDList, 15 IconPath, 16 to 19 unlock item pairs, 20 MenuFakeObjID, 21
    /// WingLevel, 22 WingStep, 23 AvatarExp, 24 FakeObjEffect, 25 HasExtraModel, 26 ExtraModelId,
    /// 27 ExtraWingEffectId, 28 ExpireDays, 29 OpenServerDay, 30 IsShowOnUI.
    /// </summary>
    public class Tab_WingTransmog : IDataUnit
    {
        /// <summary>
        /// Reads the ID field directly, so identifying a row in delayed mode costs no full parse.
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
        /// Copied verbatim from column 1 with no trimming or parsing, so an empty cell yields an
        /// empty string rather than an error. The same holds for IconPath, WingStep and
        /// FakeObjEffect.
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

        /// <summary>
        /// Like HasExtraModel and IsShowOnUI, this is true only when its column reads TRUE ignoring
        /// case; any other text, including 1, yields false.
        /// </summary>
        public bool IsShowAfterGetting
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsShowAfterGetting;
            }
            set
            {
                m_IsShowAfterGetting = value;
            }
        }

        public int DescribeID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DescribeID;
            }
            set
            {
                m_DescribeID = value;
            }
        }

        public int KPJDesStrID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_KPJDesStrID;
            }
            set
            {
                m_KPJDesStrID = value;
            }
        }

        public int UnlockWingDesStrID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnlockWingDesStrID;
            }
            set
            {
                m_UnlockWingDesStrID = value;
            }
        }

        public int DictionaryID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DictionaryID;
            }
            set
            {
                m_DictionaryID = value;
            }
        }

        public int UnlockType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnlockType;
            }
            set
            {
                m_UnlockType = value;
            }
        }

        public int UnlockID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnlockID;
            }
            set
            {
                m_UnlockID = value;
            }
        }

        public int CharWingID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CharWingID;
            }
            set
            {
                m_CharWingID = value;
            }
        }

        public int EffectID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_EffectID;
            }
            set
            {
                m_EffectID = value;
            }
        }

        /// <summary>
        /// Holds four entries after one parse, from columns 11 to 14 in order, so index 0 is column
        /// 11 and index 3 is column 14.
        /// </summary>
        public List<int> WingModelIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_WingModelIDList;
            }
            set
            {
                m_WingModelIDList = value;
            }
        }

        public string IconPath
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IconPath;
            }
            set
            {
                m_IconPath = value;
            }
        }

        /// <summary>
        /// Parallel to UnLockItemNumList: columns 16 and 18 go here and 17 and 19 go there, so
        /// entry i of one list belongs with entry i of the other. Columns 501, 2, 502, 1 give [501,
        /// 502] and [2, 1].
        /// </summary>
        public List<int> UnLockItemIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockItemIdList;
            }
            set
            {
                m_UnLockItemIdList = value;
            }
        }

        public List<int> UnLockItemNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockItemNumList;
            }
            set
            {
                m_UnLockItemNumList = value;
            }
        }

        public int MenuFakeObjID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MenuFakeObjID;
            }
            set
            {
                m_MenuFakeObjID = value;
            }
        }

        public int WingLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_WingLevel;
            }
            set
            {
                m_WingLevel = value;
            }
        }

        /// <summary>
        /// Stored as text rather than parsed as a number, so a cell holding 3 stays the string 3.
        /// </summary>
        public string WingStep
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_WingStep;
            }
            set
            {
                m_WingStep = value;
            }
        }

        public int AvatarExp
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AvatarExp;
            }
            set
            {
                m_AvatarExp = value;
            }
        }

        public string FakeObjEffect
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FakeObjEffect;
            }
            set
            {
                m_FakeObjEffect = value;
            }
        }

        public bool HasExtraModel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HasExtraModel;
            }
            set
            {
                m_HasExtraModel = value;
            }
        }

        public int ExtraModelId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExtraModelId;
            }
            set
            {
                m_ExtraModelId = value;
            }
        }

        public int ExtraWingEffectId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExtraWingEffectId;
            }
            set
            {
                m_ExtraWingEffectId = value;
            }
        }

        public int ExpireDays
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExpireDays;
            }
            set
            {
                m_ExpireDays = value;
            }
        }

        public int OpenServerDay
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_OpenServerDay;
            }
            set
            {
                m_OpenServerDay = value;
            }
        }

        public bool IsShowOnUI
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsShowOnUI;
            }
            set
            {
                m_IsShowOnUI = value;
            }
        }
        /// <summary>
        /// Call once per instance: each eager call appends to the three lists, so a repeat call
        /// would leave eight model IDs instead of four.
        /// </summary>
        public void Load(string dataRow)
        {
            // In delayed mode, malformed columns after the ID are not detected here but throw from
            // the first getter read.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is taken from the text up to the first tab, so a row starting 12 then a
                // tab yields 12. With no tab, IndexOf returns -1 and Substring throws
                // ArgumentOutOfRangeException.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The eager path needs at least 31 fields. A short row throws IndexOutOfRangeException
            // partway through, after some fields have already been set.
            string[] dataRowArrayNoLazy = dataRow.Split('\t');
            m_ID = Int32.Parse(dataRowArrayNoLazy[0]);
            m_Name = dataRowArrayNoLazy[1];
            m_IsShowAfterGetting = dataRowArrayNoLazy[2].ToUpper().Equals("TRUE") ? true : false;
            m_DescribeID = Int32.Parse(dataRowArrayNoLazy[3]);
            m_KPJDesStrID = Int32.Parse(dataRowArrayNoLazy[4]);
            m_UnlockWingDesStrID = Int32.Parse(dataRowArrayNoLazy[5]);
            m_DictionaryID = Int32.Parse(dataRowArrayNoLazy[6]);
            m_UnlockType = Int32.Parse(dataRowArrayNoLazy[7]);
            m_UnlockID = Int32.Parse(dataRowArrayNoLazy[8]);
            m_CharWingID = Int32.Parse(dataRowArrayNoLazy[9]);
            m_EffectID = Int32.Parse(dataRowArrayNoLazy[10]);
            // Four appends in column order, so list order mirrors column order.
            m_WingModelIDList.Add(Int32.Parse(dataRowArrayNoLazy[11]));
            m_WingModelIDList.Add(Int32.Parse(dataRowArrayNoLazy[12]));
            m_WingModelIDList.Add(Int32.Parse(dataRowArrayNoLazy[13]));
            m_WingModelIDList.Add(Int32.Parse(dataRowArrayNoLazy[14]));
            m_IconPath = dataRowArrayNoLazy[15];
            m_UnLockItemIdList.Add(Int32.Parse(dataRowArrayNoLazy[16]));
            m_UnLockItemNumList.Add(Int32.Parse(dataRowArrayNoLazy[17]));
            m_UnLockItemIdList.Add(Int32.Parse(dataRowArrayNoLazy[18]));
            m_UnLockItemNumList.Add(Int32.Parse(dataRowArrayNoLazy[19]));
            m_MenuFakeObjID = Int32.Parse(dataRowArrayNoLazy[20]);
            m_WingLevel = Int32.Parse(dataRowArrayNoLazy[21]);
            m_WingStep = dataRowArrayNoLazy[22];
            m_AvatarExp = Int32.Parse(dataRowArrayNoLazy[23]);
            m_FakeObjEffect = dataRowArrayNoLazy[24];
            m_HasExtraModel = dataRowArrayNoLazy[25].ToUpper().Equals("TRUE") ? true : false;
            m_ExtraModelId = Int32.Parse(dataRowArrayNoLazy[26]);
            m_ExtraWingEffectId = Int32.Parse(dataRowArrayNoLazy[27]);
            m_ExpireDays = Int32.Parse(dataRowArrayNoLazy[28]);
            m_OpenServerDay = Int32.Parse(dataRowArrayNoLazy[29]);
            // Last column read; a row with extra trailing fields is accepted and the extras are
            // ignored.
            m_IsShowOnUI = dataRowArrayNoLazy[30].ToUpper().Equals("TRUE") ? true : false;
            // Setting this keeps getters from calling Init, whose Split of the empty dataRow would
            // fail at index 1.
            mIsInit = true;
        }

        /// <summary>
        /// Runs from the first getter that finds mIsInit false, and starts at column 1 because the
        /// delayed Load already set m_ID. An exception thrown partway leaves mIsInit false, so the
        /// next read retries and appends again to any list already filled.
        /// </summary>
        private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
            m_Name = dataRowArray[1];
            m_IsShowAfterGetting = dataRowArray[2].ToUpper().Equals("TRUE") ? true : false;
            m_DescribeID = Int32.Parse(dataRowArray[3]);
            m_KPJDesStrID = Int32.Parse(dataRowArray[4]);
            m_UnlockWingDesStrID = Int32.Parse(dataRowArray[5]);
            m_DictionaryID = Int32.Parse(dataRowArray[6]);
            m_UnlockType = Int32.Parse(dataRowArray[7]);
            m_UnlockID = Int32.Parse(dataRowArray[8]);
            m_CharWingID = Int32.Parse(dataRowArray[9]);
            m_EffectID = Int32.Parse(dataRowArray[10]);
            m_WingModelIDList.Add(Int32.Parse(dataRowArray[11]));
            m_WingModelIDList.Add(Int32.Parse(dataRowArray[12]));
            m_WingModelIDList.Add(Int32.Parse(dataRowArray[13]));
            m_WingModelIDList.Add(Int32.Parse(dataRowArray[14]));
            m_IconPath = dataRowArray[15];
            m_UnLockItemIdList.Add(Int32.Parse(dataRowArray[16]));
            m_UnLockItemNumList.Add(Int32.Parse(dataRowArray[17]));
            m_UnLockItemIdList.Add(Int32.Parse(dataRowArray[18]));
            m_UnLockItemNumList.Add(Int32.Parse(dataRowArray[19]));
            m_MenuFakeObjID = Int32.Parse(dataRowArray[20]);
            m_WingLevel = Int32.Parse(dataRowArray[21]);
            m_WingStep = dataRowArray[22];
            m_AvatarExp = Int32.Parse(dataRowArray[23]);
            m_FakeObjEffect = dataRowArray[24];
            m_HasExtraModel = dataRowArray[25].ToUpper().Equals("TRUE") ? true : false;
            m_ExtraModelId = Int32.Parse(dataRowArray[26]);
            m_ExtraWingEffectId = Int32.Parse(dataRowArray[27]);
            m_ExpireDays = Int32.Parse(dataRowArray[28]);
            m_OpenServerDay = Int32.Parse(dataRowArray[29]);
            m_IsShowOnUI = dataRowArray[30].ToUpper().Equals("TRUE") ? true : false;
            mIsInit = true;
            // Ordered after mIsInit = true, so no later read tries to split the emptied string.
            dataRow = string.Empty;
        }

        private int m_ID;
        private string m_Name;
        private bool m_IsShowAfterGetting;
        private int m_DescribeID;
        private int m_KPJDesStrID;
        private int m_UnlockWingDesStrID;
        private int m_DictionaryID;
        private int m_UnlockType;
        private int m_UnlockID;
        private int m_CharWingID;
        private int m_EffectID;
        /// <summary>
        /// Initialized here so both parse paths can append; a setter can replace the list.
        /// </summary>
        private List<int> m_WingModelIDList = new List<int>();
        private string m_IconPath;
        private List<int> m_UnLockItemIdList = new List<int>();
        private List<int> m_UnLockItemNumList = new List<int>();
        private int m_MenuFakeObjID;
        private int m_WingLevel;
        private string m_WingStep;
        private int m_AvatarExp;
        private string m_FakeObjEffect;
        private bool m_HasExtraModel;
        private int m_ExtraModelId;
        private int m_ExtraWingEffectId;
        private int m_ExpireDays;
        private int m_OpenServerDay;
        private bool m_IsShowOnUI;

        /// <summary>
        /// Holds the raw row from a delayed Load until Init consumes it.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Set by the eager Load or by Init; setters leave it alone, so in delayed mode an
        /// assignment made before the first read is overwritten by Init.
        /// </summary>
        private bool mIsInit = false;
    }
}
