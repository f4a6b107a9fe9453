/*
 * A seven-column row keyed by column 0: five integers and a name. Load parses every column at
 * once, or with DataProvider.IsDelayLoad parses only the id and keeps the row, which Init splits
 * and parses on the first read of any property but Id. Init then drops the kept text, and mIsInit
 * stops later reads from parsing again.
 */
namespace Shark
{
    // Tab_CopySceneLimit
    public class Tab_CopySceneLimit : IDataUnit
    {
        private int m_Id;
        private int m_BuyAttendTimesMDID;
        private int m_BuyCostID;
        private int m_CoolDownTime;
        private int m_CoolDownTimeMDID;
        private string m_Name;
        private int m_VIPLimitID;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int BuyAttendTimesMDID { get { if (!mIsInit) Init(); return m_BuyAttendTimesMDID; } }
        public int BuyCostID { get { if (!mIsInit) Init(); return m_BuyCostID; } }
        public int CoolDownTime { get { if (!mIsInit) Init(); return m_CoolDownTime; } }
        public int CoolDownTimeMDID { get { if (!mIsInit) Init(); return m_CoolDownTimeMDID; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public int VIPLimitID { get { if (!mIsInit) Init(); return m_VIPLimitID; } }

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
            // Columns map by position: for "3\t11\t12\t600\t13\tName\t2", BuyCostID is 12,
            // CoolDownTime is 600 and VIPLimitID is 2. A non-numeric cell in any integer column
            // throws FormatException.
            m_BuyAttendTimesMDID = int.Parse(fields[1]);
            m_BuyCostID = int.Parse(fields[2]);
            m_CoolDownTime = int.Parse(fields[3]);
            m_CoolDownTimeMDID = int.Parse(fields[4]);
            m_Name = fields[5];
            m_VIPLimitID = int.Parse(fields[6]);
            mIsInit = true;
        }
    }
}
