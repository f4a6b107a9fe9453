/*
 * Reads a shop row of an Id, integers and a description, where the last two columns may be
 * missing. Parsing happens at Load or, in delay mode, on the first read of a non-Id property.
 */
namespace Shark
{
    // Tab_ShopItem
    public class Tab_ShopItem : IDataUnit
    {
        private int m_Id;
        private int m_BuyLimitOnce;
        private string m_ItemDesc;
        private int m_ItemID;
        private int m_LimitValue;
        private int m_RefType;
        private int m_MoneyType;
        private int m_Price;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int BuyLimitOnce { get { if (!mIsInit) Init(); return m_BuyLimitOnce; } }
        public string ItemDesc { get { if (!mIsInit) Init(); return m_ItemDesc; } }
        public int ItemID { get { if (!mIsInit) Init(); return m_ItemID; } }
        public int LimitValue { get { if (!mIsInit) Init(); return m_LimitValue; } }
        public int RefType { get { if (!mIsInit) Init(); return m_RefType; } }
        /// <summary>
        /// A value of -1 from this getter or from Price means the column was absent from the row,
        /// or that the cell held -1.
        /// </summary>
        public int MoneyType { get { if (!mIsInit) Init(); return m_MoneyType; } }
        public int Price { get { if (!mIsInit) Init(); return m_Price; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_Id = int.Parse(fields[0]);
            Parse(fields);
        }

        public int GetId()
        {
            return m_Id;
        }

        private void Init()
        {
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_BuyLimitOnce = int.Parse(fields[1]);
            m_ItemDesc = fields[2];
            m_ItemID = int.Parse(fields[3]);
            m_LimitValue = int.Parse(fields[4]);
            m_RefType = int.Parse(fields[5]);
            // the price columns are absent from rows of shops that the server prices
            m_MoneyType = fields.Length > 6 ? int.Parse(fields[6]) : -1;
            // For example, a seven-field row has index 6 but not index 7, so MoneyType is parsed
            // and Price becomes -1. An eight-field row sets both.
            m_Price = fields.Length > 7 ? int.Parse(fields[7]) : -1;
            mIsInit = true;
        }
    }
}
