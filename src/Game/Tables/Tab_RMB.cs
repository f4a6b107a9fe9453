/*
 * Turns a six-column row into an ID plus integer and string fields. Everything is read at Load
 * unless DataProvider.IsDelayLoad defers all but the ID to the first getter call.
 */
namespace Shark
{
    // Tab_RMB
    public class Tab_RMB : IDataUnit
    {
        private int m_ID;
        private int m_MDId;
        private string m_Name;
        private string m_PlatformProductId;
        private int m_Price;
        private int m_ShopId;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int MDId { get { if (!mIsInit) Init(); return m_MDId; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public string PlatformProductId { get { if (!mIsInit) Init(); return m_PlatformProductId; } }
        public int Price { get { if (!mIsInit) Init(); return m_Price; } }
        /// <summary>
        /// Each getter checks mIsInit, so whichever property is read first triggers the single
        /// split and parse.
        /// </summary>
        public int ShopId { get { if (!mIsInit) Init(); return m_ShopId; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            Parse(fields);
        }

        public int GetId()
        {
            return m_ID;
        }

        private void Init()
        {
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_MDId = int.Parse(fields[1]);
            m_Name = fields[2];
            // Kept as text and not converted, so leading zeros or letters in this column survive.
            m_PlatformProductId = fields[3];
            // Parsed as a whole int, so a decimal value such as "6.5" in this column makes
            // int.Parse throw.
            m_Price = int.Parse(fields[4]);
            m_ShopId = int.Parse(fields[5]);
            mIsInit = true;
        }
    }
}
