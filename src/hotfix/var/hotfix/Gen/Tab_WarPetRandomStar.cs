/*
 * Holds one row of the random star table: an ID, eight (star, weight, multiplier) triples and
 * eight star-level values, all integers. The triples are stored as three parallel lists, and the
 * star levels as a fourth list. Load parses all 33 columns at once unless DataProvider.IsDelayLoad
 * is set. In that case it keeps the row and reads only the ID, and the first read of any list
 * calls Init to parse the same columns and release the text. Reading ID never triggers parsing.
 */
using System;
using System.Collections.Generic;
namespace Shark
{
    //精灵随机星级表
    public class Tab_WarPetRandomStar : IDataUnit
    {
        private int m_ID;

        /// <summary>
        /// Entry k of StarList, WeightList and AttributeMultiplierList comes from columns 1+3k,
        /// 2+3k and 3+3k. For k = 2 these are columns 7, 8 and 9, and the last triple, k = 7, ends
        /// at column 24.
        /// </summary>
        private List<int> m_StarList = new List<int>();

        /// <summary>
        /// Each parse adds one weight per star, so index i here is the weight of StarList[i].
        /// </summary>
        private List<int> m_WeightList = new List<int>();

        private List<int> m_AttributeMultiplierList = new List<int>();

        /// <summary>
        /// Holds eight values from columns 25 to 32, stored after all the triples. Nothing in this
        /// class links its entries to particular triples.
        /// </summary>
        private List<int> m_StarLevelList = new List<int>();

        /// <summary>
        /// While this is false the four lists are empty, and the first list read fills them through
        /// Init.
        /// </summary>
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

        public List<int> StarList
        {
            set
            {
                m_StarList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_StarList;
            }
        }

        public List<int> WeightList
        {
            set
            {
                m_WeightList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_WeightList;
            }
        }

        public List<int> AttributeMultiplierList
        {
            set
            {
                m_AttributeMultiplierList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttributeMultiplierList;
            }
        }

        public List<int> StarLevelList
        {
            set
            {
                m_StarLevelList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_StarLevelList;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the leading ID column. A row without a tab throws from Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // The row must have at least 33 columns (0 to 32). A shorter row throws
            // IndexOutOfRangeException, and an empty or non-numeric column makes int.Parse throw.
            // Anything after column 32 is ignored.
            string[] fields = dataRow.Split('\t');

            m_ID = int.Parse(fields[0]);

            // The order of the Adds matches the column order. Changing one line shifts a value
            // into the wrong list and breaks the index pairing between the three lists.
            m_StarList.Add(int.Parse(fields[1]));
            m_WeightList.Add(int.Parse(fields[2]));
            m_AttributeMultiplierList.Add(int.Parse(fields[3]));
            m_StarList.Add(int.Parse(fields[4]));
            m_WeightList.Add(int.Parse(fields[5]));
            m_AttributeMultiplierList.Add(int.Parse(fields[6]));
            m_StarList.Add(int.Parse(fields[7]));
            m_WeightList.Add(int.Parse(fields[8]));
            m_AttributeMultiplierList.Add(int.Parse(fields[9]));
            m_StarList.Add(int.Parse(fields[10]));
            m_WeightList.Add(int.Parse(fields[11]));
            m_AttributeMultiplierList.Add(int.Parse(fields[12]));
            m_StarList.Add(int.Parse(fields[13]));
            m_WeightList.Add(int.Parse(fields[14]));
            m_AttributeMultiplierList.Add(int.Parse(fields[15]));
            m_StarList.Add(int.Parse(fields[16]));
            m_WeightList.Add(int.Parse(fields[17]));
            m_AttributeMultiplierList.Add(int.Parse(fields[18]));
            m_StarList.Add(int.Parse(fields[19]));
            m_WeightList.Add(int.Parse(fields[20]));
            m_AttributeMultiplierList.Add(int.Parse(fields[21]));
            m_StarList.Add(int.Parse(fields[22]));
            m_WeightList.Add(int.Parse(fields[23]));
            m_AttributeMultiplierList.Add(int.Parse(fields[24]));

            // The star levels are read as one block, not interleaved with the triples.
            m_StarLevelList.Add(int.Parse(fields[25]));
            m_StarLevelList.Add(int.Parse(fields[26]));
            m_StarLevelList.Add(int.Parse(fields[27]));
            m_StarLevelList.Add(int.Parse(fields[28]));
            m_StarLevelList.Add(int.Parse(fields[29]));
            m_StarLevelList.Add(int.Parse(fields[30]));
            m_StarLevelList.Add(int.Parse(fields[31]));
            m_StarLevelList.Add(int.Parse(fields[32]));

            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            // Uses the same mapping as the eager path of Load, from column 1 on, since the ID was
            // set at Load time.
            string[] fields = dataRow.Split('\t');

            m_StarList.Add(int.Parse(fields[1]));
            m_WeightList.Add(int.Parse(fields[2]));
            m_AttributeMultiplierList.Add(int.Parse(fields[3]));
            m_StarList.Add(int.Parse(fields[4]));
            m_WeightList.Add(int.Parse(fields[5]));
            m_AttributeMultiplierList.Add(int.Parse(fields[6]));
            m_StarList.Add(int.Parse(fields[7]));
            m_WeightList.Add(int.Parse(fields[8]));
            m_AttributeMultiplierList.Add(int.Parse(fields[9]));
            m_StarList.Add(int.Parse(fields[10]));
            m_WeightList.Add(int.Parse(fields[11]));
            m_AttributeMultiplierList.Add(int.Parse(fields[12]));
            m_StarList.Add(int.Parse(fields[13]));
            m_WeightList.Add(int.Parse(fields[14]));
            m_AttributeMultiplierList.Add(int.Parse(fields[15]));
            m_StarList.Add(int.Parse(fields[16]));
            m_WeightList.Add(int.Parse(fields[17]));
            m_AttributeMultiplierList.Add(int.Parse(fields[18]));
            m_StarList.Add(int.Parse(fields[19]));
            m_WeightList.Add(int.Parse(fields[20]));
            m_AttributeMultiplierList.Add(int.Parse(fields[21]));
            m_StarList.Add(int.Parse(fields[22]));
            m_WeightList.Add(int.Parse(fields[23]));
            m_AttributeMultiplierList.Add(int.Parse(fields[24]));

            m_StarLevelList.Add(int.Parse(fields[25]));
            m_StarLevelList.Add(int.Parse(fields[26]));
            m_StarLevelList.Add(int.Parse(fields[27]));
            m_StarLevelList.Add(int.Parse(fields[28]));
            m_StarLevelList.Add(int.Parse(fields[29]));
            m_StarLevelList.Add(int.Parse(fields[30]));
            m_StarLevelList.Add(int.Parse(fields[31]));
            m_StarLevelList.Add(int.Parse(fields[32]));

            mIsInit = true;
            // Dropping the raw row after the lists are filled keeps only the parsed values.
            dataRow = string.Empty;
        }

    }
}
