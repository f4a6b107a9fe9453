/*
 * Decodes one row of the item-compound table: ID, compound ID, cost type and value, a name, two
 * integer lists and a type, across columns 0 to 7. Load parses the row at once, or under
 * DataProvider.IsDelayLoad keeps the raw row and reads only the ID. Init then parses the rest when
 * a getter first needs it.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_ItemCompoundBase
    public class Tab_ItemCompoundBase : IDataUnit
    {
        private int m_ID;
        private int m_CompoundID;
        private int m_CostType;
        private int m_CostValue;
        private string m_Name;
        private List<int> m_RequireIDList;
        private List<int> m_RequireNumList;
        private int m_Type;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int CompoundID { get { if (!mIsInit) Init(); return m_CompoundID; } }
        public int CostType { get { if (!mIsInit) Init(); return m_CostType; } }
        public int CostValue { get { if (!mIsInit) Init(); return m_CostValue; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        /// <summary>
        /// The two require lists come from separate columns. Parse builds each one on its own, with
        /// no check that their lengths match.
        /// </summary>
        public List<int> RequireIDList { get { if (!mIsInit) Init(); return m_RequireIDList; } }
        public List<int> RequireNumList { get { if (!mIsInit) Init(); return m_RequireNumList; } }
        public int Type { get { if (!mIsInit) Init(); return m_Type; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            Parse(fields);
        }

        public int GetId()
        {
            return m_ID;
        }

        private void Init()
        {
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_CompoundID = int.Parse(fields[1]);
            m_CostType = int.Parse(fields[2]);
            m_CostValue = int.Parse(fields[3]);
            // Stored as the raw cell text.
            m_Name = fields[4];
            m_RequireIDList = TabColumn.List<int>(fields[5], s => int.Parse(s));
            m_RequireNumList = TabColumn.List<int>(fields[6], s => int.Parse(s));
            m_Type = int.Parse(fields[7]);
            mIsInit = true;
        }
    }
}
