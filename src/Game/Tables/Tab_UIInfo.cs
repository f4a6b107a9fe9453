/*
 * Holds one UI table row: a path, an integer type, a layer and an animation type, two flags and a
 * TapjoyContent string. Load reads the id. Parse fills the rest either at once or, under
 * DataProvider.IsDelayLoad, on the first read of any other property, and Init then drops the kept
 * row text.
 */
namespace Shark
{
    // Tab_UIInfo
    public class Tab_UIInfo : IDataUnit
    {
        private int m_Id;
        private string m_Path;
        private int m_Type;
        private int m_Layer;
        private bool m_BlurBg;
        private int m_AnimationType;
        private bool m_IsShowJuHua;
        private string m_TapjoyContent;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Path { get { if (!mIsInit) Init(); return m_Path; } }
        public int Type { get { if (!mIsInit) Init(); return m_Type; } }
        public int Layer { get { if (!mIsInit) Init(); return m_Layer; } }
        public bool BlurBg { get { if (!mIsInit) Init(); return m_BlurBg; } }
        public int AnimationType { get { if (!mIsInit) Init(); return m_AnimationType; } }
        public bool IsShowJuHua { get { if (!mIsInit) Init(); return m_IsShowJuHua; } }
        public string TapjoyContent { get { if (!mIsInit) Init(); return m_TapjoyContent; } }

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

        /// <summary>
        /// Init runs only until a parse succeeds, because Parse sets mIsInit and every lazy getter
        /// checks that flag before calling here.
        /// </summary>
        private void Init()
        {
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_Path = fields[1];
            m_Type = int.Parse(fields[2]);
            m_Layer = int.Parse(fields[3]);
            // Flag columns hold integers, not words. Any non-zero value such as "1" or "2" gives
            // true, "0" gives false, and text like "true" makes int.Parse throw FormatException.
            m_BlurBg = int.Parse(fields[4]) != 0;
            m_AnimationType = int.Parse(fields[5]);
            m_IsShowJuHua = int.Parse(fields[6]) != 0;
            m_TapjoyContent = fields[7];
            mIsInit = true;
        }
    }
}
