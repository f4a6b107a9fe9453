/*
 * Holds one table row with an id, integer columns and a name string. Load reads the id and either
 * parses the rest at once or, when DataProvider.IsDelayLoad is set, keeps the row text for Init to
 * parse on the first read of any property but ID.
 */
namespace Shark
{
    // Tab_WarPetBase
    public class Tab_WarPetBase : IDataUnit
    {
        private int m_ID;
        private int m_ItemId;
        private int m_ItemNum;
        private int m_MaxLevel;
        private string m_Name;
        private int m_Quality;
        private int m_RankFakeObjID;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int ItemId { get { if (!mIsInit) Init(); return m_ItemId; } }
        public int ItemNum { get { if (!mIsInit) Init(); return m_ItemNum; } }
        public int MaxLevel { get { if (!mIsInit) Init(); return m_MaxLevel; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public int Quality { get { if (!mIsInit) Init(); return m_Quality; } }
        public int RankFakeObjID { get { if (!mIsInit) Init(); return m_RankFakeObjID; } }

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

        /// <summary>
        /// The name sits in column 4, between integers, and is kept as raw text. A row shorter than
        /// 7 columns throws at its first missing index, after the earlier fields were already
        /// assigned and with mIsInit still false.
        /// </summary>
        private void Parse(string[] fields)
        {
            m_ItemId = int.Parse(fields[1]);
            m_ItemNum = int.Parse(fields[2]);
            m_MaxLevel = int.Parse(fields[3]);
            m_Name = fields[4];
            m_Quality = int.Parse(fields[5]);
            m_RankFakeObjID = int.Parse(fields[6]);
            mIsInit = true;
        }
    }
}
