/*
 * Typed view of one row of the fake-object table: the ID in column 0, a model ID in column 1, then
 * position X, Y, Z, a Y rotation and a scale as floats in columns 2 to 6. Load either parses the
 * whole row at once or, under DataProvider.IsDelayLoad, keeps the text and reads only the ID until
 * a property getter calls Init.
 */
using System.Globalization;

namespace Shark
{
    // Tab_FakeObject
    public class Tab_FakeObject : IDataUnit
    {
        private int m_Id;
        private int m_CharModelID;
        private float m_PosX;
        private float m_PosY;
        private float m_PosZ;
        private float m_RotY;
        private float m_Scale;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int CharModelID { get { if (!mIsInit) Init(); return m_CharModelID; } }
        public float PosX { get { if (!mIsInit) Init(); return m_PosX; } }
        public float PosY { get { if (!mIsInit) Init(); return m_PosY; } }
        public float PosZ { get { if (!mIsInit) Init(); return m_PosZ; } }
        public float RotY { get { if (!mIsInit) Init(); return m_RotY; } }
        public float Scale { get { if (!mIsInit) Init(); return m_Scale; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For example, "12\t3001\t0.5\t..." gives IndexOf 2 and the ID "12". The remaining
                // columns wait for the first getter.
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
            m_CharModelID = int.Parse(fields[1]);
            m_PosX = float.Parse(fields[2], CultureInfo.InvariantCulture);
            m_PosY = float.Parse(fields[3], CultureInfo.InvariantCulture);
            m_PosZ = float.Parse(fields[4], CultureInfo.InvariantCulture);
            m_RotY = float.Parse(fields[5], CultureInfo.InvariantCulture);
            // Parsed with the invariant culture like the other floats, so "1.25" reads as 1.25 on
            // any locale.
            m_Scale = float.Parse(fields[6], CultureInfo.InvariantCulture);
            mIsInit = true;
        }
    }
}
