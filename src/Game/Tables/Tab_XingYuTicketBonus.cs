/*
 * Holds one table row of an id and a single integer Limit. They are read from tab-separated text
 * in Load or, when DataProvider.IsDelayLoad is set, on the first read of Limit.
 */
namespace Shark
{
    // Tab_XingYuTicketBonus
    public class Tab_XingYuTicketBonus : IDataUnit
    {
        private int m_ID;
        private int m_Limit;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int Limit { get { if (!mIsInit) Init(); return m_Limit; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // A row like "12\t300" gives m_ID 12 here and Limit 300 later. With no tab at all,
                // IndexOf gives -1 and Substring throws.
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
            m_Limit = int.Parse(fields[1]);
            mIsInit = true;
        }
    }
}
