/*
 * Holds one table row of four integer limits after an integer id. They are parsed from
 * tab-separated text either at once by Load or, when DataProvider.IsDelayLoad is set, by Init on
 * the first read.
 */
namespace Shark
{
    // Tab_StarCraftSet
    public class Tab_StarCraftSet : IDataUnit
    {
        private int m_Id;
        private int m_DownLimit;
        private int m_LeftLimit;
        private int m_RightLimit;
        private int m_UpLimit;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int DownLimit { get { if (!mIsInit) Init(); return m_DownLimit; } }
        public int LeftLimit { get { if (!mIsInit) Init(); return m_LeftLimit; } }
        public int RightLimit { get { if (!mIsInit) Init(); return m_RightLimit; } }
        public int UpLimit { get { if (!mIsInit) Init(); return m_UpLimit; } }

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

        /// <summary>
        /// Columns are read by position, 1 to 4 as Down, Left, Right and Up. Example:
        /// "3\t0\t-10\t10\t5" gives DownLimit 0, LeftLimit -10, RightLimit 10 and UpLimit 5.
        /// mIsInit is set last, so a parse failure leaves the row unparsed.
        /// </summary>
        private void Parse(string[] fields)
        {
            m_DownLimit = int.Parse(fields[1]);
            m_LeftLimit = int.Parse(fields[2]);
            m_RightLimit = int.Parse(fields[3]);
            m_UpLimit = int.Parse(fields[4]);
            mIsInit = true;
        }
    }
}
