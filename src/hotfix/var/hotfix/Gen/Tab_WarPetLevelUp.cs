/*
 * Holds one row of the level-up table: an ID, an integer PetExp and four attribute id/value pairs
 * kept in two parallel lists. With DataProvider.IsDelayLoad set, Load stores the row and reads
 * only the ID, and the first read of PetExp or either list runs Init to parse the remaining
 * columns and drop the text. Otherwise Load parses every column immediately.
 */
using System;
using System.Collections.Generic;
namespace Shark
{
    //精灵升级表
    public class Tab_WarPetLevelUp : IDataUnit
    {
        private int m_ID;

        private int m_PetExp;

        /// <summary>
        /// Filled from columns 2 to 5. AttrValList takes columns 6 to 9, so index i in both lists
        /// describes the same attribute.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();

        private List<int> m_AttrValList = new List<int>();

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

        public int PetExp
        {
            set
            {
                m_PetExp = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_PetExp;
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

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads the ID from the text up to the first tab, so ID is usable before Init has
                // run.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // The row needs 10 columns (0 to 9). Fewer columns throw IndexOutOfRangeException, and
            // a non-numeric column throws FormatException.
            string[] fields = dataRow.Split('\t');

            m_ID = int.Parse(fields[0]);

            m_PetExp = int.Parse(fields[1]);

            m_AttrIdList.Add(int.Parse(fields[2]));
            m_AttrIdList.Add(int.Parse(fields[3]));
            m_AttrIdList.Add(int.Parse(fields[4]));
            m_AttrIdList.Add(int.Parse(fields[5]));

            m_AttrValList.Add(int.Parse(fields[6]));
            m_AttrValList.Add(int.Parse(fields[7]));
            m_AttrValList.Add(int.Parse(fields[8]));
            m_AttrValList.Add(int.Parse(fields[9]));

            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            // Column 0 is skipped because Load already set m_ID.
            string[] fields = dataRow.Split('\t');

            m_PetExp = int.Parse(fields[1]);

            m_AttrIdList.Add(int.Parse(fields[2]));
            m_AttrIdList.Add(int.Parse(fields[3]));
            m_AttrIdList.Add(int.Parse(fields[4]));
            m_AttrIdList.Add(int.Parse(fields[5]));

            m_AttrValList.Add(int.Parse(fields[6]));
            m_AttrValList.Add(int.Parse(fields[7]));
            m_AttrValList.Add(int.Parse(fields[8]));
            m_AttrValList.Add(int.Parse(fields[9]));

            mIsInit = true;
            // The raw text is no longer needed once every field is cached.
            dataRow = string.Empty;
        }

    }
}
