/*
 * A six-column row keyed by column 0: four integer ids and a '|' list of skill ids. With
 * DataProvider.IsDelayLoad on, Load stores the raw text and parses just the id. The first read of
 * any other property runs Init, which parses the kept row once.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_BloodPossessedModel
    public class Tab_BloodPossessedModel : IDataUnit
    {
        private int m_Id;
        private int m_AnimID;
        private int m_CharModelID;
        private int m_EffectID;
        private int m_EndEffectID;
        private List<int> m_SkillIDList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int AnimID { get { if (!mIsInit) Init(); return m_AnimID; } }
        public int CharModelID { get { if (!mIsInit) Init(); return m_CharModelID; } }
        public int EffectID { get { if (!mIsInit) Init(); return m_EffectID; } }
        public int EndEffectID { get { if (!mIsInit) Init(); return m_EndEffectID; } }
        public List<int> SkillIDList { get { if (!mIsInit) Init(); return m_SkillIDList; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here. In this mode, a bad cell in a
                // later column does not fail the table load; it throws from the property getter
                // that first triggers Init.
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
            m_AnimID = int.Parse(fields[1]);
            m_CharModelID = int.Parse(fields[2]);
            m_EffectID = int.Parse(fields[3]);
            m_EndEffectID = int.Parse(fields[4]);
            m_SkillIDList = TabColumn.List<int>(fields[5], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
