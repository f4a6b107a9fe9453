/*
 * Holds one row of the talent table: an ID, text Name and Icon, two attribute id/value pairs in
 * parallel lists, and six more integer columns. Load parses all 13 columns at once unless
 * DataProvider.IsDelayLoad is set. In that case it keeps the row and reads only the ID, and the
 * first read of any other property calls Init, which parses columns 1 to 12 and releases the text.
 * ID never triggers parsing, so rows can be looked up before their other columns are read.
 */
using System;
using System.Collections.Generic;
namespace Shark
{
    //精灵天赋表
    public class Tab_WarPetTalent : IDataUnit
    {
        private int m_ID;

        /// <summary>
        /// Copied as text from column 1, as Icon is from column 2, so neither column can fail to
        /// parse.
        /// </summary>
        private string m_Name;

        private string m_Icon;

        private int m_SkillDesc;

        /// <summary>
        /// Two entries, from columns 4 and 5. AttrValList takes columns 6 and 7, so index i of both
        /// lists describes one attribute.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();

        private List<int> m_AttrValList = new List<int>();

        /// <summary>
        /// Columns 8 to 12 fill SkillId, AddImpact, Component, Level and CostItemId in that order,
        /// each parsed as an integer.
        /// </summary>
        private int m_SkillId;

        private int m_AddImpact;

        private int m_Component;

        private int m_Level;

        private int m_CostItemId;

        /// <summary>
        /// While false, the first read of any property except ID parses dataRow through Init. Only
        /// the eager Load and Init set it.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// Raw row text, held only in delay-load mode until Init has parsed it.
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

        public List<int> AttrIdList
        {
            set
            {
                m_AttrIdList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrIdList;
            }
        }

        public List<int> AttrValList
        {
            set
            {
                m_AttrValList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrValList;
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

        public int AddImpact
        {
            set
            {
                m_AddImpact = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AddImpact;
            }
        }

        public int Component
        {
            set
            {
                m_Component = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Component;
            }
        }

        public int Level
        {
            set
            {
                m_Level = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Level;
            }
        }

        public int CostItemId
        {
            set
            {
                m_CostItemId = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_CostItemId;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the leading ID is parsed now. For a row starting "301\t" it is 301. A row
                // with no tab makes Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // The row needs at least 13 columns (0 to 12). A shorter row throws
            // IndexOutOfRangeException, and an empty or non-numeric integer column makes int.Parse
            // throw. Columns after 12 are ignored.
            string[] fields = dataRow.Split('\t');

            m_ID = int.Parse(fields[0]);

            m_Name = fields[1];

            m_Icon = fields[2];

            m_SkillDesc = int.Parse(fields[3]);

            // The attribute ids and values are read as two blocks, not interleaved: the ids come
            // first (columns 4 and 5), then the values (columns 6 and 7).
            m_AttrIdList.Add(int.Parse(fields[4]));
            m_AttrIdList.Add(int.Parse(fields[5]));

            m_AttrValList.Add(int.Parse(fields[6]));
            m_AttrValList.Add(int.Parse(fields[7]));

            m_SkillId = int.Parse(fields[8]);

            m_AddImpact = int.Parse(fields[9]);

            m_Component = int.Parse(fields[10]);

            m_Level = int.Parse(fields[11]);

            m_CostItemId = int.Parse(fields[12]);

            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            // Repeats the column mapping of Load from column 1 on, because m_ID was set when the
            // row was loaded.
            string[] fields = dataRow.Split('\t');

            m_Name = fields[1];

            m_Icon = fields[2];

            m_SkillDesc = int.Parse(fields[3]);

            // These Adds run only once per row because mIsInit is checked before Init is called. A
            // second run would leave each list with four entries instead of two.
            m_AttrIdList.Add(int.Parse(fields[4]));
            m_AttrIdList.Add(int.Parse(fields[5]));

            m_AttrValList.Add(int.Parse(fields[6]));
            m_AttrValList.Add(int.Parse(fields[7]));

            m_SkillId = int.Parse(fields[8]);

            m_AddImpact = int.Parse(fields[9]);

            m_Component = int.Parse(fields[10]);

            m_Level = int.Parse(fields[11]);

            m_CostItemId = int.Parse(fields[12]);

            mIsInit = true;
            // Dropping the raw row leaves only the parsed fields cached for later reads.
            dataRow = string.Empty;
        }

    }
}
