/*
 * Holds a row of an ID, a name and two integers, parsed at Load or on first use in delay mode.
 * ShowType is the only column besides ID that has a setter.
 */
namespace Shark
{
    // Tab_RankBase
    public class Tab_RankBase : IDataUnit
    {
        private int m_ID;
        private string m_Name;
        private int m_ShowNum;
        private int m_ShowType;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public int ShowNum { get { if (!mIsInit) Init(); return m_ShowNum; } }
        /// <summary>
        /// The setter calls Init first. Otherwise, in delay mode, a later first read would run
        /// Parse and overwrite the assigned ShowType with the column value.
        /// </summary>
        public int ShowType { get { if (!mIsInit) Init(); return m_ShowType; } set { if (!mIsInit) Init(); m_ShowType = value; } }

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
            // After this, mIsInit is true, so later reads and writes of ShowType go straight to
            // the field.
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_Name = fields[1];
            m_ShowNum = int.Parse(fields[2]);
            m_ShowType = int.Parse(fields[3]);
            mIsInit = true;
        }
    }
}
