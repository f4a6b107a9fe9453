/*
 * A three-column row keyed by column 0 with two name strings. Load fills them at once, or under
 * DataProvider.IsDelayLoad keeps the row for Init to split on the first read of Name or
 * RankTowerName.
 */
namespace Shark
{
    // Tab_CopySceneTower
    public class Tab_CopySceneTower : IDataUnit
    {
        private int m_Id;
        private string m_Name;
        private string m_RankTowerName;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public string RankTowerName { get { if (!mIsInit) Init(); return m_RankTowerName; } }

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
            // The kept row still holds the id column, but Parse skips fields[0]. The id from Load
            // therefore stays, and Init only fills the two names.
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_Name = fields[1];
            m_RankTowerName = fields[2];
            mIsInit = true;
        }
    }
}
