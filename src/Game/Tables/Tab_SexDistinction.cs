/*
 * Reads a row of two integer IDs and two integer lists, keyed by Id. The row is parsed at once or
 * on first use, depending on DataProvider.IsDelayLoad at Load.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_SexDistinction
    public class Tab_SexDistinction : IDataUnit
    {
        private int m_Id;
        private int m_FemaleSoundID;
        private List<int> m_FemaleStartEffectList;
        private int m_MaleSoundID;
        private List<int> m_MaleStartEffectList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int FemaleSoundID { get { if (!mIsInit) Init(); return m_FemaleSoundID; } }
        /// <summary>
        /// Returns the stored List instance, so callers that add or remove items change this row
        /// for every reader.
        /// </summary>
        public List<int> FemaleStartEffectList { get { if (!mIsInit) Init(); return m_FemaleStartEffectList; } }
        public int MaleSoundID { get { if (!mIsInit) Init(); return m_MaleSoundID; } }
        public List<int> MaleStartEffectList { get { if (!mIsInit) Init(); return m_MaleStartEffectList; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // On "3\t..." the Substring takes "3". On a row with no tab, IndexOf gives -1 and
                // Substring throws ArgumentOutOfRangeException.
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
            m_FemaleSoundID = int.Parse(fields[1]);
            // If this list fails to parse, Parse stops here and mIsInit stays false. The already
            // assigned m_FemaleSoundID is parsed again on the next attempt.
            m_FemaleStartEffectList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            m_MaleSoundID = int.Parse(fields[3]);
            m_MaleStartEffectList = TabColumn.List<int>(fields[4], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
