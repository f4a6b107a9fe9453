/*
 * Wraps a two-column row, an Id and one integer, Decompose, which is parsed at Load or, in delay
 * mode, on its first read.
 */
namespace Shark
{
    // Tab_OldGodItemBase
    public class Tab_OldGodItemBase : IDataUnit
    {
        private int m_Id;
        private int m_Decompose;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int Decompose { get { if (!mIsInit) Init(); return m_Decompose; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here. The Decompose column waits in
                // dataRow until Init runs.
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
            // A row with no second column gives a fields array of length one, so this index throws
            // IndexOutOfRangeException.
            m_Decompose = int.Parse(fields[1]);
            mIsInit = true;
        }
    }
}
