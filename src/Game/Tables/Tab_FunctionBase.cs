/*
 * Holds one three-column row of the function table: ID, a new-icon flag and an MFId. The row is
 * parsed at Load time or, when DataProvider.IsDelayLoad is set, on the first read of a non-ID
 * property.
 */
namespace Shark
{
    // Tab_FunctionBase
    public class Tab_FunctionBase : IDataUnit
    {
        private int m_ID;
        private bool m_IsShowNewIcon;
        private int m_MFId;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public bool IsShowNewIcon { get { if (!mIsInit) Init(); return m_IsShowNewIcon; } }
        public int MFId { get { if (!mIsInit) Init(); return m_MFId; } }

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

        private void Parse(string[] fields)
        {
            // The column holds an integer, not text. Any nonzero value counts as true, so "2"
            // gives true and "0" gives false, while "true" throws FormatException.
            m_IsShowNewIcon = int.Parse(fields[1]) != 0;
            m_MFId = int.Parse(fields[2]);
            mIsInit = true;
        }
    }
}
