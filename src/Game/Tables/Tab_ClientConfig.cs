/*
 * A three-column row keyed by column 0 giving one integer and one string parameter. Load parses
 * both now, or with DataProvider.IsDelayLoad saves the row for Init, which the first read of Param
 * or StringParam triggers.
 */
namespace Shark
{
    // Tab_ClientConfig
    public class Tab_ClientConfig : IDataUnit
    {
        private int m_Id;
        private int m_Param;
        private string m_StringParam;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int Param { get { if (!mIsInit) Init(); return m_Param; } }
        public string StringParam { get { if (!mIsInit) Init(); return m_StringParam; } }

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
            // A blank Param cell fails int.Parse, so a row that only uses StringParam still needs
            // a number in column 1.
            m_Param = int.Parse(fields[1]);
            m_StringParam = fields[2];
            mIsInit = true;
        }
    }
}
