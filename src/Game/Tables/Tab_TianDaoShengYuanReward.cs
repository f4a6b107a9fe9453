/*
 * Keeps only the integer id of a table row, taken from the first tab-separated field, or from the
 * whole row if it has no tab.
 */
namespace Shark
{
    // Tab_TianDaoShengYuanReward
    public class Tab_TianDaoShengYuanReward : IDataUnit
    {
        private int m_Id;

        public int Id { get { return m_Id; } set { m_Id = value; } }

        public void Load(string dataRow)
        {
            m_Id = int.Parse(dataRow.Split('\t')[0]);
        }

        public int GetId()
        {
            return m_Id;
        }
    }
}
