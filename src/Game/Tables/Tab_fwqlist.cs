/*
 * Holds one table row with an id, a name, an IP string, a port and a 64-bit start time. They are
 * parsed from tab-separated text in Load or, when DataProvider.IsDelayLoad is set, on the first
 * property read.
 */
namespace Shark
{
    // Tab_fwqlist
    public class Tab_fwqlist : IDataUnit
    {
        private int m_Id;
        private string m_Name;
        private string m_IP;
        private int m_Port;
        private long m_ServerStartTime;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public string IP { get { if (!mIsInit) Init(); return m_IP; } }
        public int Port { get { if (!mIsInit) Init(); return m_Port; } }
        /// <summary>
        /// The setter calls Init before storing. Without that, a later getter would run the lazy
        /// parse and overwrite the assigned value with the one from the row text.
        /// </summary>
        public long ServerStartTime { get { if (!mIsInit) Init(); return m_ServerStartTime; } set { if (!mIsInit) Init(); m_ServerStartTime = value; } }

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
            m_IP = fields[2];
            m_Port = int.Parse(fields[3]);
            // long.Parse accepts values beyond the int range, which an int column could not hold.
            // The name and IP above stay as raw strings.
            m_ServerStartTime = long.Parse(fields[4]);
            mIsInit = true;
        }
    }
}
