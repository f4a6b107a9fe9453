/*
 * Holds one row of the skill table: an ID, two text columns (Name, Icon) and five integer columns.
 * Load parses the whole row at once unless DataProvider.IsDelayLoad is set. In that case it stores
 * the row and reads only the ID, and the first read of any other property calls Init to parse
 * columns 1 to 7 and release the text. ID is available right after Load in both modes.
 */
using System;
namespace Shark
{
    //精灵主动技能表
    public class Tab_WarPetSkill : IDataUnit
    {
        private int m_ID;

        /// <summary>
        /// Taken verbatim from column 1 with no parsing, so an empty column gives an empty string,
        /// not an error. Before a delayed row is parsed the field is null, but the getter parses
        /// first, so readers never see that null.
        /// </summary>
        private string m_Name;

        private string m_Icon;

        /// <summary>
        /// An integer column (3), unlike Name and Icon, so non-numeric text here makes int.Parse
        /// throw.
        /// </summary>
        private int m_SkillDesc;

        private int m_Type;

        private int m_SkillId;

        private int m_Quality;

        private int m_MaxLevel;

        /// <summary>
        /// Controls whether the getters must call Init. The eager Load and Init are the only places
        /// that set it.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// The unparsed row, held only between a delayed Load and the first property read.
        /// </summary>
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

        public string Name
        {
            set
            {
                m_Name = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Name;
            }
        }

        public string Icon
        {
            set
            {
                m_Icon = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Icon;
            }
        }

        public int SkillDesc
        {
            set
            {
                m_SkillDesc = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_SkillDesc;
            }
        }

        public int Type
        {
            set
            {
                m_Type = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Type;
            }
        }

        public int SkillId
        {
            set
            {
                m_SkillId = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_SkillId;
            }
        }

        public int Quality
        {
            set
            {
                m_Quality = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Quality;
            }
        }

        public int MaxLevel
        {
            set
            {
                m_MaxLevel = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MaxLevel;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the ID is parsed now, from the text before the first tab. A row with no tab
                // throws from Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // The row needs at least 8 columns (0 to 7). Extra columns are ignored.
            string[] fields = dataRow.Split('\t');

            m_ID = int.Parse(fields[0]);

            // Columns 1 and 2 are kept as strings, so any text, including text with spaces, is
            // accepted as is.
            m_Name = fields[1];

            m_Icon = fields[2];

            m_SkillDesc = int.Parse(fields[3]);

            m_Type = int.Parse(fields[4]);

            m_SkillId = int.Parse(fields[5]);

            m_Quality = int.Parse(fields[6]);

            m_MaxLevel = int.Parse(fields[7]);

            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            string[] fields = dataRow.Split('\t');

            // Same mapping as Load, skipping column 0 because m_ID is already set.
            m_Name = fields[1];

            m_Icon = fields[2];

            m_SkillDesc = int.Parse(fields[3]);

            m_Type = int.Parse(fields[4]);

            m_SkillId = int.Parse(fields[5]);

            m_Quality = int.Parse(fields[6]);

            m_MaxLevel = int.Parse(fields[7]);

            mIsInit = true;
            // Clearing the row after parsing leaves only the cached fields.
            dataRow = string.Empty;
        }

    }
}
