/*
 * Holds one row of the star table: an ID, a text Name and eight integers in StarExpList. When
 * DataProvider.IsDelayLoad is set, Load saves the row and reads only the ID, and the first read of
 * Name or StarExpList runs Init to parse the rest and clear the text. Otherwise Load parses the
 * whole row immediately.
 */
using System;
using System.Collections.Generic;
namespace Shark
{
    //精灵星级表
    public class Tab_WarPetStar : IDataUnit
    {
        private int m_ID;

        private string m_Name;

        /// <summary>
        /// Eight entries from columns 2 to 9, in column order, so entry i comes from column i + 2.
        /// </summary>
        private List<int> m_StarExpList = new List<int>();

        private bool mIsInit;

        /// <summary>
        /// The unparsed row, present only between a delayed Load and the first read of Name or
        /// StarExpList.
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

        public List<int> StarExpList
        {
            set
            {
                m_StarExpList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_StarExpList;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the leading ID is parsed. A row with no tab throws from Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // The row needs 10 columns (0 to 9). Column 1 is copied as text and is never parsed,
            // so only columns 0 and 2 to 9 can make int.Parse throw.
            string[] fields = dataRow.Split('\t');

            m_ID = int.Parse(fields[0]);

            m_Name = fields[1];

            m_StarExpList.Add(int.Parse(fields[2]));
            m_StarExpList.Add(int.Parse(fields[3]));
            m_StarExpList.Add(int.Parse(fields[4]));
            m_StarExpList.Add(int.Parse(fields[5]));
            m_StarExpList.Add(int.Parse(fields[6]));
            m_StarExpList.Add(int.Parse(fields[7]));
            m_StarExpList.Add(int.Parse(fields[8]));
            m_StarExpList.Add(int.Parse(fields[9]));

            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            // Uses the same mapping as Load without column 0. mIsInit then stops a second run from
            // appending to the list again.
            string[] fields = dataRow.Split('\t');

            m_Name = fields[1];

            m_StarExpList.Add(int.Parse(fields[2]));
            m_StarExpList.Add(int.Parse(fields[3]));
            m_StarExpList.Add(int.Parse(fields[4]));
            m_StarExpList.Add(int.Parse(fields[5]));
            m_StarExpList.Add(int.Parse(fields[6]));
            m_StarExpList.Add(int.Parse(fields[7]));
            m_StarExpList.Add(int.Parse(fields[8]));
            m_StarExpList.Add(int.Parse(fields[9]));

            mIsInit = true;
            // Clearing the text after parsing leaves only the cached values.
            dataRow = string.Empty;
        }

    }
}
