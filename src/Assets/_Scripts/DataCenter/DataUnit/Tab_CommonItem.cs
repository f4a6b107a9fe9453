/*
 * Holds one row of a tab-separated item table: Load receives the whole row text and fills one
 * private field per column, the column index following the field order from Id at 0 to Money at
 * 58. When DataProvider.IsDelayLoad is set at Load time, only Id is parsed and the row text is
 * kept in dataRow. The first read of any other property then calls Init, which parses the
 * remaining columns, sets mIsInit and drops the stored text. Otherwise Load parses every column at
 * once, and after that the getters never call Init. Id and GetId never trigger parsing, so looking
 * an item up by id does not parse the rest of the row.
 */
using UnityEngine;

namespace Shark
{
    /// <summary>
    /// 数据结构:Tab_CommonItem。
    /// </summary>
    public class Tab_CommonItem : IDataUnit
    {
        /// <summary>
        /// Column 0 and the only value parsed in both Load modes; Init starts at column 1 and never
        /// rewrites it.
        /// </summary>
        private int m_Id;
        private string m_Name;
        private string m_TipsType;
        private string m_Icon;
        private string m_Tips;
        /// <summary>
        /// Integer columns hold whatever int.Parse returns for the cell; no range check is applied
        /// here, so zero or negative values pass through unchanged.
        /// </summary>
        private int m_ClassID;
        private int m_SubClassID;
        private int m_Quality;
        private int m_LogType;
        /// <summary>
        /// Min and max pairs are stored as read; nothing here checks that the minimum is not above
        /// the maximum.
        /// </summary>
        private int m_MinLevelRequire;
        private int m_MaxLevelRequire;
        private int m_MinAdvRequire;
        private int m_MaxAdvRequire;
        private int m_UseLogicId;
        private int m_UseParam;
        private int m_UseParamSec;
        private int m_UseLimitType;
        private int m_LimitMDId;
        private int m_UseLimitNum;
        private int m_CooldownId;
        private int m_BindType;
        private int m_SellPrice;
        private int m_SellMoneyType;
        private int m_MaxStackSize;
        private int m_MenPaiRequire;
        private int m_SortId;
        private int m_CompoundId;
        private int m_MaxStorageCount;
        private int m_ExistTime;
        /// <summary>
        /// Boolean columns are true only when the cell text, upper-cased, equals "TRUE". So "true"
        /// or "True" give true, while "1", "yes" or an empty cell give false without an error.
        /// </summary>
        private bool m_CanThrow;
        private int m_SystemRemind;
        private int m_DecomposeId;
        private bool m_IsCanBatchUse;
        private string m_DropModle;
        private bool m_CanShow;
        private bool m_CanCompound;
        private bool m_IsDestory;
        private bool m_CanGift;
        private bool m_IsRareItem;
        private bool m_IsAuctionItem;
        private int m_ShopTypeID;
        private int m_ShopBaseID;
        private bool m_IsUseOnGet;
        private int m_GetPathID;
        private int m_IconAtlasName;
        private int m_DiamondDecomposeId;
        private bool m_IsQuickUse;
        private bool m_CanWarehouse;
        private int m_ItemButtonID;
        private int m_UseLimitNumTotal;
        private int m_TipEquipDataList;
        private int m_TipItemBtnListType;
        private bool m_bNumConvert;
        private string m_NamePrefix;
        private int m_MinYuanShenLevel;
        private int m_XuanJiChangeJobLimit;
        private int m_XuanJiLevelLimit;
        private bool m_SendLicense;
        private int m_Money;
        /// <summary>
        /// False until all columns have been parsed. Every property getter except Id checks it and
        /// calls Init while it is false. Only the eager branch of Load and Init set it to true, and
        /// nothing resets it.
        /// </summary>
        private bool mIsInit = false;

        /// <summary>
        /// The getter does not check mIsInit, so it returns the value parsed by Load even while the
        /// other columns are still unparsed in delayed mode. A value set here survives Init, which
        /// never touches column 0.
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            // In delayed mode, the first call to any lazy getter pays for parsing the whole row;
            // later calls on this instance just return the field.
            get
            {
                // The check runs on every read, so once parsing is done each access costs one bool
                // test.
                if (!mIsInit) this.Init();
                return m_Name;
            }
            // Setters leave mIsInit untouched. In delayed mode, a value set before any getter has
            // run is overwritten when the first getter call runs Init and parses the stored row.
            set { m_Name = value; }
        }

        /// <summary>
        /// TipType
        /// </summary>
        public string TipsType
        {
            get
            {
                if (!mIsInit) this.Init();
                // String columns are returned exactly as Split produced them, with no trimming; an
                // empty cell yields an empty string, not null.
                return m_TipsType;
            }
            set { m_TipsType = value; }
        }

        /// <summary>
        /// Icon
        /// </summary>
        public string Icon
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_Icon;
            }
            set { m_Icon = value; }
        }

        /// <summary>
        /// Tips
        /// </summary>
        public string Tips
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_Tips;
            }
            set { m_Tips = value; }
        }

        /// <summary>
        /// ClassID
        /// </summary>
        public int ClassID
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_ClassID;
            }
            set { m_ClassID = value; }
        }

        /// <summary>
        /// SubClassID
        /// </summary>
        public int SubClassID
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_SubClassID;
            }
            set { m_SubClassID = value; }
        }

        /// <summary>
        /// Quality
        /// </summary>
        public int Quality
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_Quality;
            }
            set { m_Quality = value; }
        }

        /// <summary>
        /// LogType
        /// </summary>
        public int LogType
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_LogType;
            }
            set { m_LogType = value; }
        }

        /// <summary>
        /// MinLevelRequire
        /// </summary>
        public int MinLevelRequire
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_MinLevelRequire;
            }
            set { m_MinLevelRequire = value; }
        }

        /// <summary>
        /// MaxLevelRequire
        /// </summary>
        public int MaxLevelRequire
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_MaxLevelRequire;
            }
            set { m_MaxLevelRequire = value; }
        }

        /// <summary>
        /// MinAdvRequire
        /// </summary>
        public int MinAdvRequire
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_MinAdvRequire;
            }
            set { m_MinAdvRequire = value; }
        }

        /// <summary>
        /// MaxAdvRequire
        /// </summary>
        public int MaxAdvRequire
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_MaxAdvRequire;
            }
            set { m_MaxAdvRequire = value; }
        }

        /// <summary>
        /// UseLogicId
        /// </summary>
        public int UseLogicId
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_UseLogicId;
            }
            set { m_UseLogicId = value; }
        }

        /// <summary>
        /// UseParam
        /// </summary>
        public int UseParam
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_UseParam;
            }
            set { m_UseParam = value; }
        }

        /// <summary>
        /// UseParamSec
        /// </summary>
        public int UseParamSec
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_UseParamSec;
            }
            set { m_UseParamSec = value; }
        }

        /// <summary>
        /// UseLimitType
        /// </summary>
        public int UseLimitType
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_UseLimitType;
            }
            set { m_UseLimitType = value; }
        }

        /// <summary>
        /// LimitMDId
        /// </summary>
        public int LimitMDId
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_LimitMDId;
            }
            set { m_LimitMDId = value; }
        }

        /// <summary>
        /// UseLimitNum
        /// </summary>
        public int UseLimitNum
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_UseLimitNum;
            }
            set { m_UseLimitNum = value; }
        }

        /// <summary>
        /// CooldownId
        /// </summary>
        public int CooldownId
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_CooldownId;
            }
            set { m_CooldownId = value; }
        }

        /// <summary>
        /// BindType
        /// </summary>
        public int BindType
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_BindType;
            }
            set { m_BindType = value; }
        }

        /// <summary>
        /// SellPrice
        /// </summary>
        public int SellPrice
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_SellPrice;
            }
            set { m_SellPrice = value; }
        }

        /// <summary>
        /// SellMoneyType
        /// </summary>
        public int SellMoneyType
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_SellMoneyType;
            }
            set { m_SellMoneyType = value; }
        }

        /// <summary>
        /// MaxStackSize
        /// </summary>
        public int MaxStackSize
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_MaxStackSize;
            }
            set { m_MaxStackSize = value; }
        }

        /// <summary>
        /// MenPaiRequire
        /// </summary>
        public int MenPaiRequire
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_MenPaiRequire;
            }
            set { m_MenPaiRequire = value; }
        }

        /// <summary>
        /// SortId
        /// </summary>
        public int SortId
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_SortId;
            }
            set { m_SortId = value; }
        }

        /// <summary>
        /// CompoundId
        /// </summary>
        public int CompoundId
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_CompoundId;
            }
            set { m_CompoundId = value; }
        }

        /// <summary>
        /// MaxStorageCount
        /// </summary>
        public int MaxStorageCount
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_MaxStorageCount;
            }
            set { m_MaxStorageCount = value; }
        }

        /// <summary>
        /// ExistTime
        /// </summary>
        public int ExistTime
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_ExistTime;
            }
            set { m_ExistTime = value; }
        }

        /// <summary>
        /// CanThrow
        /// </summary>
        public bool CanThrow
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_CanThrow;
            }
            set { m_CanThrow = value; }
        }

        /// <summary>
        /// SystemRemind
        /// </summary>
        public int SystemRemind
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_SystemRemind;
            }
            set { m_SystemRemind = value; }
        }

        /// <summary>
        /// DecomposeId
        /// </summary>
        public int DecomposeId
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_DecomposeId;
            }
            set { m_DecomposeId = value; }
        }

        /// <summary>
        /// IsCanBatchUse
        /// </summary>
        public bool IsCanBatchUse
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_IsCanBatchUse;
            }
            set { m_IsCanBatchUse = value; }
        }

        /// <summary>
        /// DropModle
        /// </summary>
        public string DropModle
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_DropModle;
            }
            set { m_DropModle = value; }
        }

        /// <summary>
        /// CanShow
        /// </summary>
        public bool CanShow
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_CanShow;
            }
            set { m_CanShow = value; }
        }

        /// <summary>
        /// CanCompound
        /// </summary>
        public bool CanCompound
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_CanCompound;
            }
            set { m_CanCompound = value; }
        }

        /// <summary>
        /// IsDestory
        /// </summary>
        public bool IsDestory
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_IsDestory;
            }
            set { m_IsDestory = value; }
        }

        /// <summary>
        /// CanGift
        /// </summary>
        public bool CanGift
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_CanGift;
            }
            set { m_CanGift = value; }
        }

        /// <summary>
        /// IsRareItem
        /// </summary>
        public bool IsRareItem
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_IsRareItem;
            }
            set { m_IsRareItem = value; }
        }

        /// <summary>
        /// IsAuctionItem
        /// </summary>
        public bool IsAuctionItem
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_IsAuctionItem;
            }
            set { m_IsAuctionItem = value; }
        }

        /// <summary>
        /// ShopTypeID
        /// </summary>
        public int ShopTypeID
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_ShopTypeID;
            }
            set { m_ShopTypeID = value; }
        }

        /// <summary>
        /// ShopBaseID
        /// </summary>
        public int ShopBaseID
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_ShopBaseID;
            }
            set { m_ShopBaseID = value; }
        }

        /// <summary>
        /// IsUseOnGet
        /// </summary>
        public bool IsUseOnGet
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_IsUseOnGet;
            }
            set { m_IsUseOnGet = value; }
        }

        /// <summary>
        /// GetPathID
        /// </summary>
        public int GetPathID
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_GetPathID;
            }
            set { m_GetPathID = value; }
        }

        /// <summary>
        /// IconAtlasName
        /// </summary>
        public int IconAtlasName
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_IconAtlasName;
            }
            set { m_IconAtlasName = value; }
        }

        /// <summary>
        /// DiamondDecomposeId
        /// </summary>
        public int DiamondDecomposeId
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_DiamondDecomposeId;
            }
            set { m_DiamondDecomposeId = value; }
        }

        /// <summary>
        /// IsQuickUse
        /// </summary>
        public bool IsQuickUse
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_IsQuickUse;
            }
            set { m_IsQuickUse = value; }
        }

        /// <summary>
        /// CanWarehouse
        /// </summary>
        public bool CanWarehouse
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_CanWarehouse;
            }
            set { m_CanWarehouse = value; }
        }

        /// <summary>
        /// ItemButtonID
        /// </summary>
        public int ItemButtonID
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_ItemButtonID;
            }
            set { m_ItemButtonID = value; }
        }

        /// <summary>
        /// UseLimitNumTotal
        /// </summary>
        public int UseLimitNumTotal
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_UseLimitNumTotal;
            }
            set { m_UseLimitNumTotal = value; }
        }

        /// <summary>
        /// TipEquipDataList
        /// </summary>
        public int TipEquipDataList
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_TipEquipDataList;
            }
            set { m_TipEquipDataList = value; }
        }

        /// <summary>
        /// TipItemBtnListType
        /// </summary>
        public int TipItemBtnListType
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_TipItemBtnListType;
            }
            set { m_TipItemBtnListType = value; }
        }

        /// <summary>
        /// bNumConvert
        /// </summary>
        public bool bNumConvert
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_bNumConvert;
            }
            set { m_bNumConvert = value; }
        }

        /// <summary>
        /// NamePrefix
        /// </summary>
        public string NamePrefix
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_NamePrefix;
            }
            set { m_NamePrefix = value; }
        }

        /// <summary>
        /// MinYuanShenLevel
        /// </summary>
        public int MinYuanShenLevel
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_MinYuanShenLevel;
            }
            set { m_MinYuanShenLevel = value; }
        }

        /// <summary>
        /// XuanJiChangeJobLimit
        /// </summary>
        public int XuanJiChangeJobLimit
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_XuanJiChangeJobLimit;
            }
            set { m_XuanJiChangeJobLimit = value; }
        }

        /// <summary>
        /// XuanJiLevelLimit
        /// </summary>
        public int XuanJiLevelLimit
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_XuanJiLevelLimit;
            }
            set { m_XuanJiLevelLimit = value; }
        }

        /// <summary>
        /// SendLicense
        /// </summary>
        public bool SendLicense
        {
            get
            {
                if (!mIsInit) this.Init();
                return m_SendLicense;
            }
            set { m_SendLicense = value; }
        }

        /// <summary>
        /// Money
        /// </summary>
        public int Money
        {
            get
            {
                // Any lazy getter can throw on a malformed stored row, because parse errors in
                // delayed mode come from Init at first access rather than from Load.
                if (!mIsInit) this.Init();
                return m_Money;
            }
            set { m_Money = value; }
        }

        /// <summary>
        /// 读数据
        /// </summary>
        public void Load(string dataRow)
        {
            // The flag is read on each call, so the mode is fixed per instance at Load time:
            // instances loaded while it was set parse lazily, and the others parse at once.
            if (DataProvider.IsDelayLoad)
            {
                // The row is kept for Init, and mIsInit is not changed here. On an instance that
                // was already fully parsed, a second delayed Load updates only Id and the stored
                // text, while the getters keep returning the earlier values.
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed. For a row starting
                // "1001\tSword\t...", IndexOf returns 4 and Substring(0, 4) gives "1001", so m_Id
                // is 1001. A row with no tab makes IndexOf return -1, and Substring then throws
                // ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // Eager path: all 59 columns are parsed before Load returns, so bad data fails
                // during loading rather than on first access. Fields assigned before a failing
                // column keep their new values, mIsInit stays false and dataRow stays empty, so a
                // later lazy getter call also throws.
                string[] strArray = dataRow.Split('\t');
                // Here column 0 comes from the split array, while the delayed branch reads it with
                // Substring; both give the same Id for a row whose first cell is an integer.
                m_Id = int.Parse(strArray[0]);
                // The column indices here must match those in Init one for one, because each mode
                // reads the same field from the same cell.
                m_Name = strArray[1];
                m_TipsType = strArray[2];
                m_Icon = strArray[3];
                m_Tips = strArray[4];
                // int.Parse uses its default integer style: surrounding whitespace and a leading
                // sign are accepted. An empty cell or text such as "12.0" throws FormatException,
                // and a value outside the int range throws OverflowException.
                m_ClassID = int.Parse(strArray[5]);
                m_SubClassID = int.Parse(strArray[6]);
                m_Quality = int.Parse(strArray[7]);
                m_LogType = int.Parse(strArray[8]);
                m_MinLevelRequire = int.Parse(strArray[9]);
                m_MaxLevelRequire = int.Parse(strArray[10]);
                m_MinAdvRequire = int.Parse(strArray[11]);
                m_MaxAdvRequire = int.Parse(strArray[12]);
                m_UseLogicId = int.Parse(strArray[13]);
                m_UseParam = int.Parse(strArray[14]);
                m_UseParamSec = int.Parse(strArray[15]);
                m_UseLimitType = int.Parse(strArray[16]);
                m_LimitMDId = int.Parse(strArray[17]);
                m_UseLimitNum = int.Parse(strArray[18]);
                m_CooldownId = int.Parse(strArray[19]);
                m_BindType = int.Parse(strArray[20]);
                m_SellPrice = int.Parse(strArray[21]);
                m_SellMoneyType = int.Parse(strArray[22]);
                m_MaxStackSize = int.Parse(strArray[23]);
                m_MenPaiRequire = int.Parse(strArray[24]);
                m_SortId = int.Parse(strArray[25]);
                m_CompoundId = int.Parse(strArray[26]);
                m_MaxStorageCount = int.Parse(strArray[27]);
                m_ExistTime = int.Parse(strArray[28]);
                m_CanThrow = strArray[29].ToUpper().Equals("TRUE") == true ? true : false;
                m_SystemRemind = int.Parse(strArray[30]);
                m_DecomposeId = int.Parse(strArray[31]);
                m_IsCanBatchUse = strArray[32].ToUpper().Equals("TRUE") == true ? true : false;
                m_DropModle = strArray[33];
                m_CanShow = strArray[34].ToUpper().Equals("TRUE") == true ? true : false;
                m_CanCompound = strArray[35].ToUpper().Equals("TRUE") == true ? true : false;
                m_IsDestory = strArray[36].ToUpper().Equals("TRUE") == true ? true : false;
                m_CanGift = strArray[37].ToUpper().Equals("TRUE") == true ? true : false;
                m_IsRareItem = strArray[38].ToUpper().Equals("TRUE") == true ? true : false;
                m_IsAuctionItem = strArray[39].ToUpper().Equals("TRUE") == true ? true : false;
                m_ShopTypeID = int.Parse(strArray[40]);
                m_ShopBaseID = int.Parse(strArray[41]);
                m_IsUseOnGet = strArray[42].ToUpper().Equals("TRUE") == true ? true : false;
                m_GetPathID = int.Parse(strArray[43]);
                // Column 44 is parsed as an integer, so non-numeric text in that cell makes the
                // whole Load fail.
                m_IconAtlasName = int.Parse(strArray[44]);
                m_DiamondDecomposeId = int.Parse(strArray[45]);
                m_IsQuickUse = strArray[46].ToUpper().Equals("TRUE") == true ? true : false;
                m_CanWarehouse = strArray[47].ToUpper().Equals("TRUE") == true ? true : false;
                m_ItemButtonID = int.Parse(strArray[48]);
                m_UseLimitNumTotal = int.Parse(strArray[49]);
                m_TipEquipDataList = int.Parse(strArray[50]);
                m_TipItemBtnListType = int.Parse(strArray[51]);
                m_bNumConvert = strArray[52].ToUpper().Equals("TRUE") == true ? true : false;
                m_NamePrefix = strArray[53];
                m_MinYuanShenLevel = int.Parse(strArray[54]);
                m_XuanJiChangeJobLimit = int.Parse(strArray[55]);
                m_XuanJiLevelLimit = int.Parse(strArray[56]);
                m_SendLicense = strArray[57].ToUpper().Equals("TRUE") == true ? true : false;
                // Column 58 is the highest index read. Extra trailing cells are ignored, while a
                // row with 58 or fewer cells throws IndexOutOfRangeException here or earlier.
                m_Money = int.Parse(strArray[58]);
                // Set only after the last column parses, so for an eagerly loaded item the getters
                // never call Init and dataRow stays empty.
                mIsInit = true;
            }
        }

        /// <summary>
        /// Goes through the Id property, which skips the mIsInit check, so it works on a delayed
        /// instance whose other columns have not been parsed yet.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Parses columns 1 to 58 of the row stored by a delayed Load, in the same order as the
        /// eager branch of Load. It is called only from getters while mIsInit is false.
        /// </summary>
        private void Init()
        {
            // If Load was never called, dataRow is empty: Split returns one empty element, and
            // reading index 1 throws IndexOutOfRangeException. The same happens after an eager
            // Load that failed partway.
            string[] strArray = dataRow.Split('\t');
            m_Name = strArray[1];
            m_TipsType = strArray[2];
            m_Icon = strArray[3];
            m_Tips = strArray[4];
            // A parse failure here leaves mIsInit false and dataRow intact, so the next getter
            // call repeats the whole parse and throws again.
            m_ClassID = int.Parse(strArray[5]);
            m_SubClassID = int.Parse(strArray[6]);
            m_Quality = int.Parse(strArray[7]);
            m_LogType = int.Parse(strArray[8]);
            m_MinLevelRequire = int.Parse(strArray[9]);
            m_MaxLevelRequire = int.Parse(strArray[10]);
            m_MinAdvRequire = int.Parse(strArray[11]);
            m_MaxAdvRequire = int.Parse(strArray[12]);
            m_UseLogicId = int.Parse(strArray[13]);
            m_UseParam = int.Parse(strArray[14]);
            m_UseParamSec = int.Parse(strArray[15]);
            m_UseLimitType = int.Parse(strArray[16]);
            m_LimitMDId = int.Parse(strArray[17]);
            m_UseLimitNum = int.Parse(strArray[18]);
            m_CooldownId = int.Parse(strArray[19]);
            m_BindType = int.Parse(strArray[20]);
            m_SellPrice = int.Parse(strArray[21]);
            m_SellMoneyType = int.Parse(strArray[22]);
            m_MaxStackSize = int.Parse(strArray[23]);
            m_MenPaiRequire = int.Parse(strArray[24]);
            m_SortId = int.Parse(strArray[25]);
            m_CompoundId = int.Parse(strArray[26]);
            m_MaxStorageCount = int.Parse(strArray[27]);
            m_ExistTime = int.Parse(strArray[28]);
            // Bool columns follow the same rule as in Load; unlike int.Parse, this never throws on
            // unexpected text and just yields false.
            m_CanThrow = strArray[29].ToUpper().Equals("TRUE") == true ? true : false;
            m_SystemRemind = int.Parse(strArray[30]);
            m_DecomposeId = int.Parse(strArray[31]);
            m_IsCanBatchUse = strArray[32].ToUpper().Equals("TRUE") == true ? true : false;
            m_DropModle = strArray[33];
            m_CanShow = strArray[34].ToUpper().Equals("TRUE") == true ? true : false;
            m_CanCompound = strArray[35].ToUpper().Equals("TRUE") == true ? true : false;
            m_IsDestory = strArray[36].ToUpper().Equals("TRUE") == true ? true : false;
            m_CanGift = strArray[37].ToUpper().Equals("TRUE") == true ? true : false;
            m_IsRareItem = strArray[38].ToUpper().Equals("TRUE") == true ? true : false;
            m_IsAuctionItem = strArray[39].ToUpper().Equals("TRUE") == true ? true : false;
            m_ShopTypeID = int.Parse(strArray[40]);
            m_ShopBaseID = int.Parse(strArray[41]);
            m_IsUseOnGet = strArray[42].ToUpper().Equals("TRUE") == true ? true : false;
            m_GetPathID = int.Parse(strArray[43]);
            m_IconAtlasName = int.Parse(strArray[44]);
            m_DiamondDecomposeId = int.Parse(strArray[45]);
            m_IsQuickUse = strArray[46].ToUpper().Equals("TRUE") == true ? true : false;
            m_CanWarehouse = strArray[47].ToUpper().Equals("TRUE") == true ? true : false;
            m_ItemButtonID = int.Parse(strArray[48]);
            m_UseLimitNumTotal = int.Parse(strArray[49]);
            m_TipEquipDataList = int.Parse(strArray[50]);
            m_TipItemBtnListType = int.Parse(strArray[51]);
            m_bNumConvert = strArray[52].ToUpper().Equals("TRUE") == true ? true : false;
            m_NamePrefix = strArray[53];
            m_MinYuanShenLevel = int.Parse(strArray[54]);
            m_XuanJiChangeJobLimit = int.Parse(strArray[55]);
            m_XuanJiLevelLimit = int.Parse(strArray[56]);
            m_SendLicense = strArray[57].ToUpper().Equals("TRUE") == true ? true : false;
            // Same last column as Load: a stored row with fewer than 59 cells has thrown by this
            // point, before the flag is set.
            m_Money = int.Parse(strArray[58]);
            // Set before dataRow is cleared, so no later getter calls Init on the emptied row.
            mIsInit = true;
            // After this the instance no longer holds the raw row; the fields are the only copy of
            // the parsed values.
            dataRow = string.Empty;
        }

        /// <summary>
        /// Raw tab-separated row held between a delayed Load and the first lazy getter call. It is
        /// empty before Load, after an eager Load and after a successful Init.
        /// </summary>
        private string dataRow = string.Empty;
    }
}
