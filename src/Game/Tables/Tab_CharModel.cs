/*
 * A four-column row keyed by column 0 holding an animation path, a model height and a resource
 * path. Load parses the columns at once, or under DataProvider.IsDelayLoad keeps the row so that
 * Init parses it on the first property read.
 */
namespace Shark
{
    // Tab_CharModel
    public class Tab_CharModel : IDataUnit
    {
        private int m_Id;
        private string m_AnimPath;
        private int m_ModelHeight;
        private string m_ResPath;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string AnimPath { get { if (!mIsInit) Init(); return m_AnimPath; } }
        public int ModelHeight { get { if (!mIsInit) Init(); return m_ModelHeight; } }
        public string ResPath { get { if (!mIsInit) Init(); return m_ResPath; } }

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
            // The path cells are taken as they stand, without trimming. Since Split('\t') never
            // yields null, an empty cell gives an empty string.
            m_AnimPath = fields[1];
            m_ModelHeight = int.Parse(fields[2]);
            m_ResPath = fields[3];
            mIsInit = true;
        }
    }
}
