/*
 * Parses a row into an Id, a flag, an integer and a path string. The choice between parsing at
 * once and deferring is made from DataProvider.IsDelayLoad at Load time.
 */
namespace Shark
{
    // Tab_Preload
    public class Tab_Preload : IDataUnit
    {
        private int m_Id;
        private bool m_IsNewborn;
        private int m_MenPaiId;
        private string m_Path;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public bool IsNewborn { get { if (!mIsInit) Init(); return m_IsNewborn; } }
        public int MenPaiId { get { if (!mIsInit) Init(); return m_MenPaiId; } }
        public string Path { get { if (!mIsInit) Init(); return m_Path; } }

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

        /// <summary>
        /// Returns Id without parsing, so it stays cheap in delay mode.
        /// </summary>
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
            // The flag column is numeric: "0" gives false and any other integer, such as "2" or
            // "-1", gives true. Text such as "true" makes int.Parse throw.
            m_IsNewborn = int.Parse(fields[1]) != 0;
            m_MenPaiId = int.Parse(fields[2]);
            m_Path = fields[3];
            mIsInit = true;
        }
    }
}
