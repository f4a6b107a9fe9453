/*
 * Holds one table row with an id, three integers and a flag. They are parsed from tab-separated
 * text during Load or, when DataProvider.IsDelayLoad is set, on the first read of any property
 * other than Id.
 */
namespace Shark
{
    // Tab_WorldBoss
    public class Tab_WorldBoss : IDataUnit
    {
        private int m_Id;
        private int m_Class;
        private int m_GetRewardMdId;
        private bool m_IsFirstKillShow;
        private int m_WorldBossKillMFid;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int Class { get { if (!mIsInit) Init(); return m_Class; } }
        public int GetRewardMdId { get { if (!mIsInit) Init(); return m_GetRewardMdId; } }
        public bool IsFirstKillShow { get { if (!mIsInit) Init(); return m_IsFirstKillShow; } }
        public int WorldBossKillMFid { get { if (!mIsInit) Init(); return m_WorldBossKillMFid; } }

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
            // Parse must run before dataRow is cleared because it reads that text. If it throws,
            // the text stays for a retry.
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_Class = int.Parse(fields[1]);
            m_GetRewardMdId = int.Parse(fields[2]);
            // The flag is stored as an integer column. Any non-zero value, such as "1" or "-1",
            // gives true and only "0" gives false; text that is not a number throws
            // FormatException.
            m_IsFirstKillShow = int.Parse(fields[3]) != 0;
            m_WorldBossKillMFid = int.Parse(fields[4]);
            mIsInit = true;
        }
    }
}
