/*
 * Holds one row of the item decompose table, with integer ID, Decompose and Type columns. When
 * DataProvider.IsDelayLoad is set, Load keeps the row and reads only the ID, and the first read of
 * Decompose or Type calls Init to parse the rest. Otherwise Load parses all three columns at once.
 */
using System;
namespace Shark
{
    //精灵道具分解表
    public class Tab_WarPetItemDecompose : IDataUnit
    {
        private int m_ID;

        private int m_Decompose;

        private int m_Type;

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

        public int Decompose
        {
            set
            {
                m_Decompose = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Decompose;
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

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab. A row without a tab makes Substring
                // throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // The row needs at least three columns. Columns after index 2 are ignored.
            string[] fields = dataRow.Split('\t');

            m_ID = int.Parse(fields[0]);

            m_Decompose = int.Parse(fields[1]);

            m_Type = int.Parse(fields[2]);

            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            string[] fields = dataRow.Split('\t');

            m_Decompose = int.Parse(fields[1]);

            m_Type = int.Parse(fields[2]);

            mIsInit = true;
            // Clearing the saved row after parsing frees the text. Later reads return the cached
            // fields because mIsInit stays true.
            dataRow = string.Empty;
        }

    }
}
