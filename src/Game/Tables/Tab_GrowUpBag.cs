/*
 * Decodes one row of the grow-up bag table into six integers: ID, consume money, type, need level,
 * item ID and item count, in columns 0 to 5. The row is parsed in Load, or kept as text under
 * DataProvider.IsDelayLoad and parsed by Init on the first getter call other than Id.
 */
namespace Shark
{
    // Tab_GrowUpBag
    public class Tab_GrowUpBag : IDataUnit
    {
        private int m_Id;
        private int m_ConsumeMoney;
        private int m_Type;
        private int m_NeedLevel;
        private int m_ItemID;
        private int m_ItemNum;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int ConsumeMoney { get { if (!mIsInit) Init(); return m_ConsumeMoney; } }
        public int Type { get { if (!mIsInit) Init(); return m_Type; } }
        public int NeedLevel { get { if (!mIsInit) Init(); return m_NeedLevel; } }
        public int ItemID { get { if (!mIsInit) Init(); return m_ItemID; } }
        public int ItemNum { get { if (!mIsInit) Init(); return m_ItemNum; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only column 0 is converted here. A malformed value in a later column surfaces as
                // an exception from a property getter, not from Load.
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
            m_ConsumeMoney = int.Parse(fields[1]);
            m_Type = int.Parse(fields[2]);
            m_NeedLevel = int.Parse(fields[3]);
            m_ItemID = int.Parse(fields[4]);
            // Column 5 is the last one read. A row with fewer than six columns throws
            // IndexOutOfRangeException in Parse.
            m_ItemNum = int.Parse(fields[5]);
            mIsInit = true;
        }
    }
}
