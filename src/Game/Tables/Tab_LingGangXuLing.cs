/*
 * Holds one three-column row of integers: an ID, a cost item ID and a cost item count. The row is
 * parsed in Load, or parsing is deferred to the first getter call under DataProvider.IsDelayLoad.
 */
namespace Shark
{
    // Tab_LingGangXuLing
    public class Tab_LingGangXuLing : IDataUnit
    {
        private int m_Id;
        private int m_CostItemId;
        private int m_CostItemNum;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int CostItemId { get { if (!mIsInit) Init(); return m_CostItemId; } }
        public int CostItemNum { get { if (!mIsInit) Init(); return m_CostItemNum; } }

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
            m_CostItemId = int.Parse(fields[1]);
            // An empty or non-numeric count cell throws FormatException here. In delayed mode that
            // exception surfaces from the CostItemId or CostItemNum getter.
            m_CostItemNum = int.Parse(fields[2]);
            mIsInit = true;
        }
    }
}
