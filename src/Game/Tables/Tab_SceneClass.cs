/*
 * Holds a scene row of seven integers, including three FogColor values and a ShaderParamID, with a
 * name in the last column. Load parses every column, or with DataProvider.IsDelayLoad keeps the
 * text until the first non-Id property is read.
 */
namespace Shark
{
    // Tab_SceneClass
    public class Tab_SceneClass : IDataUnit
    {
        private int m_Id;
        private int m_FogColorMoringOrDusk;
        private int m_FogColorNight;
        private int m_FogColorNoon;
        private int m_SceneID;
        private int m_ShaderParamID;
        private int m_Type;
        private int m_WaitMoment;
        private string m_Name;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int FogColorMoringOrDusk { get { if (!mIsInit) Init(); return m_FogColorMoringOrDusk; } }
        public int FogColorNight { get { if (!mIsInit) Init(); return m_FogColorNight; } }
        public int FogColorNoon { get { if (!mIsInit) Init(); return m_FogColorNoon; } }
        public int SceneID { get { if (!mIsInit) Init(); return m_SceneID; } }
        public int ShaderParamID { get { if (!mIsInit) Init(); return m_ShaderParamID; } }
        public int Type { get { if (!mIsInit) Init(); return m_Type; } }
        public int WaitMoment { get { if (!mIsInit) Init(); return m_WaitMoment; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // In delay mode only column 0 is checked for format here. Errors in later columns
                // surface on the first property read, not at Load.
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
            // Colors are stored as plain ints. int.Parse with default styles reads decimal text,
            // so a hex value such as "FF0000" throws FormatException.
            m_FogColorMoringOrDusk = int.Parse(fields[1]);
            m_FogColorNight = int.Parse(fields[2]);
            m_FogColorNoon = int.Parse(fields[3]);
            m_SceneID = int.Parse(fields[4]);
            m_ShaderParamID = int.Parse(fields[5]);
            m_Type = int.Parse(fields[6]);
            m_WaitMoment = int.Parse(fields[7]);
            // Name is taken from index 8, and any fields after it are ignored, so a row with extra
            // trailing columns still parses.
            m_Name = fields[8];
            mIsInit = true;
        }
    }
}
