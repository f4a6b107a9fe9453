/*
 * Holds one three-column row: an integer ID followed by a name and a description kept as raw text.
 * The row is parsed in Load, or on the first Name or Desc read when DataProvider.IsDelayLoad is
 * set.
 */
namespace Shark
{
    // Tab_JieYuanSuit
    public class Tab_JieYuanSuit : IDataUnit
    {
        private int m_Id;
        private string m_Name;
        private string m_Desc;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public string Desc { get { if (!mIsInit) Init(); return m_Desc; } }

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
            // No numeric conversion happens here, so the only way Parse can throw is a row with
            // fewer than three columns.
            m_Name = fields[1];
            m_Desc = fields[2];
            mIsInit = true;
        }
    }
}
