/*
 * Reads one row into three floats, a scene number, a name and another integer, keyed by Id. Load
 * parses every column unless DataProvider.IsDelayLoad is set. In that case the first getter call
 * triggers a single deferred Parse.
 */
using System.Globalization;

namespace Shark
{
    // Tab_MiniMap
    public class Tab_MiniMap : IDataUnit
    {
        private int m_Id;
        private float m_PosX;
        private float m_PosY;
        private float m_PosZ;
        private int m_Scene;
        private string m_Name;
        private int m_GuaJiPMDefence;
        private bool mIsInit;
        private string dataRow = string.Empty;

        /// <summary>
        /// The setter changes only the stored Id. Parse never reads fields[0], so a later lazy
        /// parse keeps the assigned value.
        /// </summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        public float PosX { get { if (!mIsInit) Init(); return m_PosX; } }
        public float PosY { get { if (!mIsInit) Init(); return m_PosY; } }
        public float PosZ { get { if (!mIsInit) Init(); return m_PosZ; } }
        public int Scene { get { if (!mIsInit) Init(); return m_Scene; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public int GuaJiPMDefence { get { if (!mIsInit) Init(); return m_GuaJiPMDefence; } }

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
            // With InvariantCulture, a dot is always the decimal separator, whatever the device's
            // culture. The int columns are parsed without a culture argument.
            m_PosX = float.Parse(fields[1], CultureInfo.InvariantCulture);
            m_PosY = float.Parse(fields[2], CultureInfo.InvariantCulture);
            m_PosZ = float.Parse(fields[3], CultureInfo.InvariantCulture);
            m_Scene = int.Parse(fields[4]);
            m_Name = fields[5];
            m_GuaJiPMDefence = int.Parse(fields[6]);
            mIsInit = true;
        }
    }
}
