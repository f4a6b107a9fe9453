/*
 * Parses a nineteen-column row of integers, floats and one flag, keyed by Id. In delay mode Load
 * reads only the Id and leaves the rest in dataRow. The first read of any other property runs
 * Init, which splits the row, calls Parse and then drops the raw text. In eager mode Parse runs
 * inside Load, and Init is never reached because mIsInit is already true.
 */
using System.Globalization;

namespace Shark
{
    // Tab_SceneShaderParam
    public class Tab_SceneShaderParam : IDataUnit
    {
        private int m_Id;
        private int m_Ambient;
        private float m_FakeLightDirX;
        private float m_FakeLightDirY;
        private float m_FakeLightDirZ;
        private float m_FirstDiffusePower;
        private float m_FirstFinalPower;
        private float m_FirstShadowFactor;
        private float m_FogEnd;
        private float m_FogHightPower;
        private float m_FogLowLimit;
        private float m_FogPowerLimit;
        private float m_FogStart;
        private bool m_IsWeather;
        private int m_PBRAmbientColorDay;
        private int m_PBRBackLightColorDay;
        private int m_PBRLightColorDay;
        private float m_SecondDiffusePower;
        private float m_SecondShadowFactor;
        private bool mIsInit;
        /// <summary>
        /// Holds the whole row in delay mode, so all nineteen columns stay as text until a getter
        /// needs them.
        /// </summary>
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int Ambient { get { if (!mIsInit) Init(); return m_Ambient; } }
        public float FakeLightDirX { get { if (!mIsInit) Init(); return m_FakeLightDirX; } }
        public float FakeLightDirY { get { if (!mIsInit) Init(); return m_FakeLightDirY; } }
        public float FakeLightDirZ { get { if (!mIsInit) Init(); return m_FakeLightDirZ; } }
        public float FirstDiffusePower { get { if (!mIsInit) Init(); return m_FirstDiffusePower; } }
        public float FirstFinalPower { get { if (!mIsInit) Init(); return m_FirstFinalPower; } }
        public float FirstShadowFactor { get { if (!mIsInit) Init(); return m_FirstShadowFactor; } }
        public float FogEnd { get { if (!mIsInit) Init(); return m_FogEnd; } }
        public float FogHightPower { get { if (!mIsInit) Init(); return m_FogHightPower; } }
        public float FogLowLimit { get { if (!mIsInit) Init(); return m_FogLowLimit; } }
        public float FogPowerLimit { get { if (!mIsInit) Init(); return m_FogPowerLimit; } }
        public float FogStart { get { if (!mIsInit) Init(); return m_FogStart; } }
        public bool IsWeather { get { if (!mIsInit) Init(); return m_IsWeather; } }
        public int PBRAmbientColorDay { get { if (!mIsInit) Init(); return m_PBRAmbientColorDay; } }
        public int PBRBackLightColorDay { get { if (!mIsInit) Init(); return m_PBRBackLightColorDay; } }
        public int PBRLightColorDay { get { if (!mIsInit) Init(); return m_PBRLightColorDay; } }
        public float SecondDiffusePower { get { if (!mIsInit) Init(); return m_SecondDiffusePower; } }
        /// <summary>
        /// Reading any one property parses every column, so a bad value in, say, column 18 makes
        /// even Ambient throw.
        /// </summary>
        public float SecondShadowFactor { get { if (!mIsInit) Init(); return m_SecondShadowFactor; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                // Returning here skips the eager Split and Parse, so a delay-mode Load costs one
                // IndexOf and one int.Parse.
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
            // Runs after Parse succeeds. Clearing the text earlier would leave nothing for a retry
            // if a column had failed.
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_Ambient = int.Parse(fields[1]);
            // Every float column uses InvariantCulture, so a dot is the decimal separator whatever
            // the device's culture. The int columns use int.Parse with no culture argument.
            m_FakeLightDirX = float.Parse(fields[2], CultureInfo.InvariantCulture);
            m_FakeLightDirY = float.Parse(fields[3], CultureInfo.InvariantCulture);
            m_FakeLightDirZ = float.Parse(fields[4], CultureInfo.InvariantCulture);
            m_FirstDiffusePower = float.Parse(fields[5], CultureInfo.InvariantCulture);
            m_FirstFinalPower = float.Parse(fields[6], CultureInfo.InvariantCulture);
            m_FirstShadowFactor = float.Parse(fields[7], CultureInfo.InvariantCulture);
            m_FogEnd = float.Parse(fields[8], CultureInfo.InvariantCulture);
            m_FogHightPower = float.Parse(fields[9], CultureInfo.InvariantCulture);
            m_FogLowLimit = float.Parse(fields[10], CultureInfo.InvariantCulture);
            m_FogPowerLimit = float.Parse(fields[11], CultureInfo.InvariantCulture);
            m_FogStart = float.Parse(fields[12], CultureInfo.InvariantCulture);
            // Column 13 is a numeric flag: "0" is false and any other integer is true.
            m_IsWeather = int.Parse(fields[13]) != 0;
            // The three color-named columns are stored as plain ints, with no unpacking here.
            m_PBRAmbientColorDay = int.Parse(fields[14]);
            m_PBRBackLightColorDay = int.Parse(fields[15]);
            m_PBRLightColorDay = int.Parse(fields[16]);
            m_SecondDiffusePower = float.Parse(fields[17], CultureInfo.InvariantCulture);
            // Index 18 is the last one read. With fewer than nineteen fields, Parse throws before
            // setting mIsInit, so the raw row stays and the next read fails the same way.
            m_SecondShadowFactor = float.Parse(fields[18], CultureInfo.InvariantCulture);
            mIsInit = true;
        }
    }
}
