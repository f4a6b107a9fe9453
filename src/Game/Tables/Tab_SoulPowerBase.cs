/*
 * Holds one row of a tab-separated table: Load reads the id from the first column, and Parse fills
 * the name and two integer columns. This happens at once, or, when DataProvider.IsDelayLoad is
 * set, through Init on the first read of any property other than Id.
 */
namespace Shark
{
    // Tab_SoulPowerBase
    public class Tab_SoulPowerBase : IDataUnit
    {
        private int m_Id;
        private string m_Name;
        private int m_UnlockItemId;
        private int m_UnlockParam;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public int UnlockItemId { get { if (!mIsInit) Init(); return m_UnlockItemId; } }
        public int UnlockParam { get { if (!mIsInit) Init(); return m_UnlockParam; } }

        /// <summary>
        /// In delay mode only the text before the first tab is parsed now. A row with no tab makes
        /// IndexOf return -1, so Substring throws ArgumentOutOfRangeException.
        /// </summary>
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
            m_Name = fields[1];
            m_UnlockItemId = int.Parse(fields[2]);
            m_UnlockParam = int.Parse(fields[3]);
            mIsInit = true;
        }
    }
}
