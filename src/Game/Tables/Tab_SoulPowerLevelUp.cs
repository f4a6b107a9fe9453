/*
 * Holds one tab-separated table row with two integer lists and three integer columns. Load always
 * sets the id. Parse reads the other columns either inside Load or, when DataProvider.IsDelayLoad
 * is set, on the first read of any property but Id, after which the kept row text is dropped.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_SoulPowerLevelUp
    public class Tab_SoulPowerLevelUp : IDataUnit
    {
        private int m_Id;
        private List<int> m_AttrIdList;
        private List<int> m_AttrValueList;
        private int m_JieLevel;
        private int m_MoneyCost;
        private int m_MoneyType;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public List<int> AttrIdList { get { if (!mIsInit) Init(); return m_AttrIdList; } }
        public List<int> AttrValueList { get { if (!mIsInit) Init(); return m_AttrValueList; } }
        public int JieLevel { get { if (!mIsInit) Init(); return m_JieLevel; } }
        public int MoneyCost { get { if (!mIsInit) Init(); return m_MoneyCost; } }
        public int MoneyType { get { if (!mIsInit) Init(); return m_MoneyType; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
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
            // dataRow is cleared only after Parse returns. If Parse throws, the text stays and
            // mIsInit stays false, so the next property read tries the parse again.
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            // Each list cell is handed whole to TabColumn.List, with int.Parse as the converter
            // for each item. Each list's length depends only on its own cell.
            m_AttrIdList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            m_AttrValueList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            m_JieLevel = int.Parse(fields[3]);
            m_MoneyCost = int.Parse(fields[4]);
            m_MoneyType = int.Parse(fields[5]);
            mIsInit = true;
        }
    }
}
