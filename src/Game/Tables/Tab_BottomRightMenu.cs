/*
 * A three-column row keyed by column 0 with two integer columns. They are read at once by Load or,
 * when DataProvider.IsDelayLoad is set, by Init on the first read of FunctionBaseID or SortId.
 */
namespace Shark
{
    // Tab_BottomRightMenu
    public class Tab_BottomRightMenu : IDataUnit
    {
        private int m_Id;
        private int m_FunctionBaseID;
        private int m_SortId;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int FunctionBaseID { get { if (!mIsInit) Init(); return m_FunctionBaseID; } }
        public int SortId { get { if (!mIsInit) Init(); return m_SortId; } }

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
            // Columns after the third are ignored. A row with fewer than three columns throws
            // IndexOutOfRangeException here, either in Load or in the first getter, as the mode
            // decides.
            m_FunctionBaseID = int.Parse(fields[1]);
            m_SortId = int.Parse(fields[2]);
            mIsInit = true;
        }
    }
}
