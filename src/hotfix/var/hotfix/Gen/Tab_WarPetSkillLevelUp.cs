/*
 * Holds one row of the skill upgrade table: an ID, an integer SkillLevel, two cost item id/count
 * pairs and three description parameters. When DataProvider.IsDelayLoad is set, Load saves the row
 * and reads only the ID, and the first read of SkillLevel or any list calls Init to parse the rest
 * and drop the text. Otherwise Load parses everything at once.
 */
using System;
using System.Collections.Generic;
namespace Shark
{
    //精灵主动技能升级表
    public class Tab_WarPetSkillLevelUp : IDataUnit
    {
        private int m_ID;

        private int m_SkillLevel;

        /// <summary>
        /// Cost columns alternate between ids and counts: columns 2 and 4 go here, and columns 3
        /// and 5 go to CostItemNumList. Each list ends with two entries, paired by index.
        /// </summary>
        private List<int> m_CostItemIdList = new List<int>();

        private List<int> m_CostItemNumList = new List<int>();

        /// <summary>
        /// Three integers from columns 6 to 8, kept in column order.
        /// </summary>
        private List<int> m_DescParamList = new List<int>();

        private bool mIsInit;

        /// <summary>
        /// Raw row text, kept only while the row is still unparsed in delay-load mode.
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

        public int SkillLevel
        {
            set
            {
                m_SkillLevel = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_SkillLevel;
            }
        }

        public List<int> CostItemIdList
        {
            set
            {
                m_CostItemIdList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_CostItemIdList;
            }
        }

        public List<int> CostItemNumList
        {
            set
            {
                m_CostItemNumList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_CostItemNumList;
            }
        }

        public List<int> DescParamList
        {
            set
            {
                m_DescParamList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_DescParamList;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text up to the first tab. For a row starting "7\t" it is 7.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // The row needs 9 columns (0 to 8). A shorter row throws IndexOutOfRangeException, and
            // an empty or non-numeric column throws FormatException.
            string[] fields = dataRow.Split('\t');

            m_ID = int.Parse(fields[0]);

            m_SkillLevel = int.Parse(fields[1]);

            // The interleaved Adds pair each id with the count in the next column. For columns 2
            // to 5 of "10, 4, 11, 2", the ids are 10, 11 and the counts are 4, 2.
            m_CostItemIdList.Add(int.Parse(fields[2]));
            m_CostItemNumList.Add(int.Parse(fields[3]));
            m_CostItemIdList.Add(int.Parse(fields[4]));
            m_CostItemNumList.Add(int.Parse(fields[5]));

            m_DescParamList.Add(int.Parse(fields[6]));
            m_DescParamList.Add(int.Parse(fields[7]));
            m_DescParamList.Add(int.Parse(fields[8]));

            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            // Mirrors the eager path of Load from column 1 on. It runs only once because each
            // getter checks mIsInit first.
            string[] fields = dataRow.Split('\t');

            m_SkillLevel = int.Parse(fields[1]);

            m_CostItemIdList.Add(int.Parse(fields[2]));
            m_CostItemNumList.Add(int.Parse(fields[3]));
            m_CostItemIdList.Add(int.Parse(fields[4]));
            m_CostItemNumList.Add(int.Parse(fields[5]));

            m_DescParamList.Add(int.Parse(fields[6]));
            m_DescParamList.Add(int.Parse(fields[7]));
            m_DescParamList.Add(int.Parse(fields[8]));

            mIsInit = true;
            // The saved row is cleared once the lists are built.
            dataRow = string.Empty;
        }

    }
}
