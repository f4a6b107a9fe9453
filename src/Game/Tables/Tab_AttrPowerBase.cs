/*
 * A four-column row keyed by column 0: two integers and a float ratio. Load parses every column at
 * once, or with DataProvider.IsDelayLoad only the id, leaving the rest to Init on the first
 * property read.
 */
using System.Globalization;

namespace Shark
{
    // Tab_AttrPowerBase
    public class Tab_AttrPowerBase : IDataUnit
    {
        private int m_Id;
        private int m_InitialValue;
        private int m_PowerType;
        private float m_Ratio;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int InitialValue { get { if (!mIsInit) Init(); return m_InitialValue; } }
        public int PowerType { get { if (!mIsInit) Init(); return m_PowerType; } }
        public float Ratio { get { if (!mIsInit) Init(); return m_Ratio; } }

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
            m_InitialValue = int.Parse(fields[1]);
            m_PowerType = int.Parse(fields[2]);
            // The invariant culture reads '.' as the decimal point whatever the device's locale,
            // so "0.25" gives 0.25 everywhere.
            m_Ratio = float.Parse(fields[3], CultureInfo.InvariantCulture);
            mIsInit = true;
        }
    }
}
