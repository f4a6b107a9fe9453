/*
 * Holds one tab-separated row of the player-creation table as typed values: 40 columns, with
 * column 0 as the ID and columns 1 to 39 mapped in order onto integers, raw strings and floats.
 * Load takes the row and, depending on DataProvider.IsDelayLoad, either parses everything at once
 * or keeps the raw text and reads only the ID. In the delayed case, the first read of any property
 * other than ID calls Init, which passes the stored text to Parse and then drops it. Parse is the
 * only place that sets mIsInit, so once it succeeds the row is not decoded again.
 */
using System.Globalization;

namespace Shark
{
    // Tab_CreatePlayer
    public class Tab_CreatePlayer : IDataUnit
    {
        /// <summary>
        /// Filled from column 0 by Load in both modes, so it is valid before the rest of the row is
        /// parsed.
        /// </summary>
        private int m_ID;
        private int m_BGMusic;
        private string m_BloodCameraBlurAnim;
        private int m_BloodPossessedModelId;
        private string m_Cam_BindPoint;
        private string m_Cam_XueMaiBindPoint;
        private string m_CameraBlurAnima;
        private int m_CharModelID;
        /// <summary>
        /// Comes from column 8. Like every float here, it is parsed with the invariant culture, so
        /// the row must use '.' as the decimal point whatever the device locale.
        /// </summary>
        private float m_CharRotateY;
        private string m_CreateBloomColor;
        /// <summary>
        /// Columns 10 to 12 hold this offset in X, Y, Z order, and columns 13 to 15 hold the
        /// matching rotation.
        /// </summary>
        private float m_CreateCameraOffsetX;
        private float m_CreateCameraOffsetY;
        private float m_CreateCameraOffsetZ;
        private float m_CreateCameraRotateX;
        private float m_CreateCameraRotateY;
        private float m_CreateCameraRotateZ;
        private int m_LoginIdleAnimID;
        private int m_MenPai;
        /// <summary>
        /// Columns 18 to 23 hold the close-view offset X, Y, Z followed by rotation X, Y, Z. The
        /// far-view set in columns 24 to 29 uses the same layout.
        /// </summary>
        private float m_SelectCloseCameraOffsetX;
        private float m_SelectCloseCameraOffsetY;
        private float m_SelectCloseCameraOffsetZ;
        private float m_SelectCloseCameraRotateX;
        private float m_SelectCloseCameraRotateY;
        private float m_SelectCloseCameraRotateZ;
        private float m_SelectFarCameraOffsetX;
        private float m_SelectFarCameraOffsetY;
        private float m_SelectFarCameraOffsetZ;
        private float m_SelectFarCameraRotateX;
        private float m_SelectFarCameraRotateY;
        private float m_SelectFarCameraRotateZ;
        private int m_Sex;
        private int m_ShowAniID;
        private int m_SoundID;
        private int m_WeapenModelID;
        /// <summary>
        /// Columns 34 to 39 hold three position values, then three Roto values, each in X, Y, Z
        /// order.
        /// </summary>
        private float m_XueMaiCameraNearPosX;
        private float m_XueMaiCameraNearPosY;
        private float m_XueMaiCameraNearPosZ;
        private float m_XueMaiCameraNearRotoX;
        private float m_XueMaiCameraNearRotoY;
        private float m_XueMaiCameraNearRotoZ;
        /// <summary>
        /// Stays false until Parse reaches its last line. Every lazy getter tests it, so a row
        /// whose parse threw stays unmarked and is parsed again on the next read.
        /// </summary>
        private bool mIsInit;
        /// <summary>
        /// Holds the raw row only in delayed mode, between Load and the first successful Init. Init
        /// resets it to empty once the values are decoded.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Reads and writes skip the lazy check. The setter changes only the cached ID and not
        /// dataRow, so a later Init still parses the other columns from the original row.
        /// </summary>
        public int ID { get { return m_ID; } set { m_ID = value; } }
        /// <summary>
        /// Every getter below uses this lazy-read pattern: the first access triggers Init, and
        /// later ones return the cached field. For example, with delayed loading on, reading
        /// BGMusic parses all 39 columns, and a following read of Sex does no further parsing.
        /// </summary>
        public int BGMusic { get { if (!mIsInit) Init(); return m_BGMusic; } }
        public string BloodCameraBlurAnim { get { if (!mIsInit) Init(); return m_BloodCameraBlurAnim; } }
        public int BloodPossessedModelId { get { if (!mIsInit) Init(); return m_BloodPossessedModelId; } }
        public string Cam_BindPoint { get { if (!mIsInit) Init(); return m_Cam_BindPoint; } }
        public string Cam_XueMaiBindPoint { get { if (!mIsInit) Init(); return m_Cam_XueMaiBindPoint; } }
        public string CameraBlurAnima { get { if (!mIsInit) Init(); return m_CameraBlurAnima; } }
        public int CharModelID { get { if (!mIsInit) Init(); return m_CharModelID; } }
        public float CharRotateY { get { if (!mIsInit) Init(); return m_CharRotateY; } }
        public string CreateBloomColor { get { if (!mIsInit) Init(); return m_CreateBloomColor; } }
        public float CreateCameraOffsetX { get { if (!mIsInit) Init(); return m_CreateCameraOffsetX; } }
        public float CreateCameraOffsetY { get { if (!mIsInit) Init(); return m_CreateCameraOffsetY; } }
        public float CreateCameraOffsetZ { get { if (!mIsInit) Init(); return m_CreateCameraOffsetZ; } }
        public float CreateCameraRotateX { get { if (!mIsInit) Init(); return m_CreateCameraRotateX; } }
        public float CreateCameraRotateY { get { if (!mIsInit) Init(); return m_CreateCameraRotateY; } }
        public float CreateCameraRotateZ { get { if (!mIsInit) Init(); return m_CreateCameraRotateZ; } }
        public int LoginIdleAnimID { get { if (!mIsInit) Init(); return m_LoginIdleAnimID; } }
        public int MenPai { get { if (!mIsInit) Init(); return m_MenPai; } }
        public float SelectCloseCameraOffsetX { get { if (!mIsInit) Init(); return m_SelectCloseCameraOffsetX; } }
        public float SelectCloseCameraOffsetY { get { if (!mIsInit) Init(); return m_SelectCloseCameraOffsetY; } }
        public float SelectCloseCameraOffsetZ { get { if (!mIsInit) Init(); return m_SelectCloseCameraOffsetZ; } }
        public float SelectCloseCameraRotateX { get { if (!mIsInit) Init(); return m_SelectCloseCameraRotateX; } }
        public float SelectCloseCameraRotateY { get { if (!mIsInit) Init(); return m_SelectCloseCameraRotateY; } }
        public float SelectCloseCameraRotateZ { get { if (!mIsInit) Init(); return m_SelectCloseCameraRotateZ; } }
        public float SelectFarCameraOffsetX { get { if (!mIsInit) Init(); return m_SelectFarCameraOffsetX; } }
        public float SelectFarCameraOffsetY { get { if (!mIsInit) Init(); return m_SelectFarCameraOffsetY; } }
        public float SelectFarCameraOffsetZ { get { if (!mIsInit) Init(); return m_SelectFarCameraOffsetZ; } }
        public float SelectFarCameraRotateX { get { if (!mIsInit) Init(); return m_SelectFarCameraRotateX; } }
        public float SelectFarCameraRotateY { get { if (!mIsInit) Init(); return m_SelectFarCameraRotateY; } }
        public float SelectFarCameraRotateZ { get { if (!mIsInit) Init(); return m_SelectFarCameraRotateZ; } }
        public int Sex { get { if (!mIsInit) Init(); return m_Sex; } }
        public int ShowAniID { get { if (!mIsInit) Init(); return m_ShowAniID; } }
        public int SoundID { get { if (!mIsInit) Init(); return m_SoundID; } }
        public int WeapenModelID { get { if (!mIsInit) Init(); return m_WeapenModelID; } }
        public float XueMaiCameraNearPosX { get { if (!mIsInit) Init(); return m_XueMaiCameraNearPosX; } }
        public float XueMaiCameraNearPosY { get { if (!mIsInit) Init(); return m_XueMaiCameraNearPosY; } }
        public float XueMaiCameraNearPosZ { get { if (!mIsInit) Init(); return m_XueMaiCameraNearPosZ; } }
        public float XueMaiCameraNearRotoX { get { if (!mIsInit) Init(); return m_XueMaiCameraNearRotoX; } }
        public float XueMaiCameraNearRotoY { get { if (!mIsInit) Init(); return m_XueMaiCameraNearRotoY; } }
        public float XueMaiCameraNearRotoZ { get { if (!mIsInit) Init(); return m_XueMaiCameraNearRotoZ; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab as the ID. For a row starting
                // "1001\t5\t...", IndexOf returns 4 and Substring yields "1001". A row with no tab
                // makes IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // On the eager path the row is split once and every column is converted now, so a
            // malformed value throws here during Load rather than at a later property read.
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            Parse(fields);
        }

        /// <summary>
        /// Returns the same value as ID without any parsing, so it works in both modes before any
        /// other column is read.
        /// </summary>
        public int GetId()
        {
            return m_ID;
        }

        /// <summary>
        /// Called only from getters while mIsInit is false. If Parse throws, the line that clears
        /// dataRow is never reached, so the raw text survives and the next read retries. If Load
        /// was never called, dataRow is empty, Split yields one empty field, and fields[1] throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void Init()
        {
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        /// <summary>
        /// Expects at least 40 fields. Fewer make the indexing throw IndexOutOfRangeException, and
        /// extra fields are ignored. Column 0 is not read here because Load has already set the ID.
        /// </summary>
        private void Parse(string[] fields)
        {
            m_BGMusic = int.Parse(fields[1]);
            // String columns are stored exactly as they appear in the row, with no trimming or
            // conversion.
            m_BloodCameraBlurAnim = fields[2];
            m_BloodPossessedModelId = int.Parse(fields[3]);
            m_Cam_BindPoint = fields[4];
            m_Cam_XueMaiBindPoint = fields[5];
            m_CameraBlurAnima = fields[6];
            m_CharModelID = int.Parse(fields[7]);
            m_CharRotateY = float.Parse(fields[8], CultureInfo.InvariantCulture);
            m_CreateBloomColor = fields[9];
            m_CreateCameraOffsetX = float.Parse(fields[10], CultureInfo.InvariantCulture);
            m_CreateCameraOffsetY = float.Parse(fields[11], CultureInfo.InvariantCulture);
            m_CreateCameraOffsetZ = float.Parse(fields[12], CultureInfo.InvariantCulture);
            m_CreateCameraRotateX = float.Parse(fields[13], CultureInfo.InvariantCulture);
            m_CreateCameraRotateY = float.Parse(fields[14], CultureInfo.InvariantCulture);
            m_CreateCameraRotateZ = float.Parse(fields[15], CultureInfo.InvariantCulture);
            m_LoginIdleAnimID = int.Parse(fields[16]);
            m_MenPai = int.Parse(fields[17]);
            m_SelectCloseCameraOffsetX = float.Parse(fields[18], CultureInfo.InvariantCulture);
            m_SelectCloseCameraOffsetY = float.Parse(fields[19], CultureInfo.InvariantCulture);
            m_SelectCloseCameraOffsetZ = float.Parse(fields[20], CultureInfo.InvariantCulture);
            m_SelectCloseCameraRotateX = float.Parse(fields[21], CultureInfo.InvariantCulture);
            m_SelectCloseCameraRotateY = float.Parse(fields[22], CultureInfo.InvariantCulture);
            m_SelectCloseCameraRotateZ = float.Parse(fields[23], CultureInfo.InvariantCulture);
            m_SelectFarCameraOffsetX = float.Parse(fields[24], CultureInfo.InvariantCulture);
            m_SelectFarCameraOffsetY = float.Parse(fields[25], CultureInfo.InvariantCulture);
            m_SelectFarCameraOffsetZ = float.Parse(fields[26], CultureInfo.InvariantCulture);
            m_SelectFarCameraRotateX = float.Parse(fields[27], CultureInfo.InvariantCulture);
            m_SelectFarCameraRotateY = float.Parse(fields[28], CultureInfo.InvariantCulture);
            m_SelectFarCameraRotateZ = float.Parse(fields[29], CultureInfo.InvariantCulture);
            // Integer columns use int.Parse, so an empty cell throws FormatException instead of
            // giving zero.
            m_Sex = int.Parse(fields[30]);
            m_ShowAniID = int.Parse(fields[31]);
            m_SoundID = int.Parse(fields[32]);
            m_WeapenModelID = int.Parse(fields[33]);
            m_XueMaiCameraNearPosX = float.Parse(fields[34], CultureInfo.InvariantCulture);
            m_XueMaiCameraNearPosY = float.Parse(fields[35], CultureInfo.InvariantCulture);
            m_XueMaiCameraNearPosZ = float.Parse(fields[36], CultureInfo.InvariantCulture);
            m_XueMaiCameraNearRotoX = float.Parse(fields[37], CultureInfo.InvariantCulture);
            m_XueMaiCameraNearRotoY = float.Parse(fields[38], CultureInfo.InvariantCulture);
            m_XueMaiCameraNearRotoZ = float.Parse(fields[39], CultureInfo.InvariantCulture);
            // Set last, so a throw on any earlier column leaves the object unmarked as
            // initialized.
            mIsInit = true;
        }
    }
}
