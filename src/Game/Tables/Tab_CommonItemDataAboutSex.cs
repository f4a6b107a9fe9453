/*
 * A three-column row keyed by column 0 holding two icon names as plain strings. Load stores them
 * at once or, with DataProvider.IsDelayLoad, keeps the row for Init to split on the first read of
 * MenIcon or WomenIcon.
 */
namespace Shark
{
    // Tab_CommonItemDataAboutSex
    public class Tab_CommonItemDataAboutSex : IDataUnit
    {
        private int m_Id;
        private string m_MenIcon;
        private string m_WomenIcon;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string MenIcon { get { if (!mIsInit) Init(); return m_MenIcon; } }
        public string WomenIcon { get { if (!mIsInit) Init(); return m_WomenIcon; } }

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
            // No cell is converted, so in the deferred mode only a missing column can make the
            // first getter throw. An empty cell gives an empty string.
            m_MenIcon = fields[1];
            m_WomenIcon = fields[2];
            mIsInit = true;
        }
    }
}
