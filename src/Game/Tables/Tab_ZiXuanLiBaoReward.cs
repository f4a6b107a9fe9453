/*
 * Holds one table row of an id, an item id and an item count. They are parsed from tab-separated
 * text during Load or, when DataProvider.IsDelayLoad is set, on the first read of ItemID or
 * ItemNum.
 */
namespace Shark
{
    // Tab_ZiXuanLiBaoReward
    public class Tab_ZiXuanLiBaoReward : IDataUnit
    {
        private int m_ID;
        private int m_ItemID;
        private int m_ItemNum;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int ItemID { get { if (!mIsInit) Init(); return m_ItemID; } }
        public int ItemNum { get { if (!mIsInit) Init(); return m_ItemNum; } }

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

        /// <summary>
        /// For "3\t1001\t20", Parse sets ItemID 1001 and ItemNum 20. mIsInit is set last, so a bad
        /// number leaves the row to be parsed again on the next read.
        /// </summary>
        private void Parse(string[] fields)
        {
            m_ItemID = int.Parse(fields[1]);
            m_ItemNum = int.Parse(fields[2]);
            mIsInit = true;
        }
    }
}
