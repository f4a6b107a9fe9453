/*
 * Holds one four-column row of integers: ID, limit value, refresh type and RmbId. The row is
 * parsed eagerly in Load, or lazily on the first non-ID read when DataProvider.IsDelayLoad is set.
 */
namespace Shark
{
    // Tab_IapGiftReward
    public class Tab_IapGiftReward : IDataUnit
    {
        private int m_Id;
        private int m_LimitValue;
        private int m_RefreshType;
        private int m_RmbId;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int LimitValue { get { if (!mIsInit) Init(); return m_LimitValue; } }
        public int RefreshType { get { if (!mIsInit) Init(); return m_RefreshType; } }
        public int RmbId { get { if (!mIsInit) Init(); return m_RmbId; } }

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
            // Runs only after Parse succeeds. Once the text is cleared a second Init would have
            // nothing to parse, and the mIsInit check in each getter keeps that from happening.
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_LimitValue = int.Parse(fields[1]);
            m_RefreshType = int.Parse(fields[2]);
            m_RmbId = int.Parse(fields[3]);
            mIsInit = true;
        }
    }
}
