/*
 * Holds one row of the skill limit table, with an integer ID and LimitLevel. When
 * DataProvider.IsDelayLoad is set, Load keeps the row and reads only the ID, and the first read of
 * LimitLevel calls Init to parse column 1. Otherwise both columns are parsed at once.
 */
using System;
namespace Shark
{
    //精灵技能上限表
    public class Tab_WarPetSkillLimit : IDataUnit
    {
        private int m_ID;

        private int m_LimitLevel;

        private bool mIsInit;

        private string dataRow = string.Empty;

        public int ID
        {
            set
            {
                m_ID = value;
            }
            get
            {
                return m_ID;
            }
        }

        public int LimitLevel
        {
            set
            {
                m_LimitLevel = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_LimitLevel;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses the text before the first tab. A row without a tab throws from Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // The row needs at least two columns. Anything after column 1 is ignored.
            string[] fields = dataRow.Split('\t');

            m_ID = int.Parse(fields[0]);

            m_LimitLevel = int.Parse(fields[1]);

            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            string[] fields = dataRow.Split('\t');

            m_LimitLevel = int.Parse(fields[1]);

            mIsInit = true;
            // The raw row is dropped after LimitLevel is cached.
            dataRow = string.Empty;
        }

    }
}
