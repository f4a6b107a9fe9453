/*
 * Holds one table row of four integer columns after the id. They are parsed from tab-separated
 * text all at once in Load or, when DataProvider.IsDelayLoad is set, on the first property read
 * through Init.
 */
namespace Shark
{
    // Tab_VIPInvestReward
    public class Tab_VIPInvestReward : IDataUnit
    {
        private int m_Id;
        private int m_DayNum;
        private int m_MaxLvlLimit;
        private int m_MinLvlLimit;
        private int m_RefreshType;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        /// <summary>
        /// Each getter below parses the stored row on its first call, so that first read is where a
        /// FormatException from a non-integer column appears.
        /// </summary>
        public int DayNum { get { if (!mIsInit) Init(); return m_DayNum; } }
        public int MaxLvlLimit { get { if (!mIsInit) Init(); return m_MaxLvlLimit; } }
        public int MinLvlLimit { get { if (!mIsInit) Init(); return m_MinLvlLimit; } }
        public int RefreshType { get { if (!mIsInit) Init(); return m_RefreshType; } }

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
        /// Columns follow the order DayNum, MaxLvlLimit, MinLvlLimit, RefreshType, so the maximum
        /// comes before the minimum. Example: "4\t30\t90\t10\t1" gives DayNum 30, MaxLvlLimit 90,
        /// MinLvlLimit 10 and RefreshType 1.
        /// </summary>
        private void Parse(string[] fields)
        {
            m_DayNum = int.Parse(fields[1]);
            m_MaxLvlLimit = int.Parse(fields[2]);
            m_MinLvlLimit = int.Parse(fields[3]);
            m_RefreshType = int.Parse(fields[4]);
            mIsInit = true;
        }
    }
}
