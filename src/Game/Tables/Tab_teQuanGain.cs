/*
 * Parses one tab-separated table row into an Id, a TagType and a Rate. When
 * DataProvider.IsDelayLoad is set, Load reads only the id and keeps the raw row. The first read of
 * TagType or Rate then calls Init, which parses the rest of the kept row.
 */
namespace Shark
{
    // Tab_teQuanGain
    public class Tab_teQuanGain : IDataUnit
    {
        private int m_Id;
        private int m_TagType;
        private int m_Rate;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int TagType { get { if (!mIsInit) Init(); return m_TagType; } }
        public int Rate { get { if (!mIsInit) Init(); return m_Rate; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The id is the text before the first tab, so for "7\t2\t50" it parses "7"; the
                // row must contain a tab.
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
            // mIsInit is already set, so Init never runs again and the kept row is no longer
            // needed.
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_TagType = int.Parse(fields[1]);
            m_Rate = int.Parse(fields[2]);
            mIsInit = true;
        }
    }
}
