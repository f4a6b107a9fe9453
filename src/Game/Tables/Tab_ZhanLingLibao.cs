/*
 * Holds one table row with two integer costs, a pair of integer lists and a type after the id.
 * Load reads the id and parses the rest at once or, when DataProvider.IsDelayLoad is set, leaves
 * it for Init on the first read of any property but Id.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_ZhanLingLibao
    public class Tab_ZhanLingLibao : IDataUnit
    {
        private int m_Id;
        private int m_ConsumeMoney;
        private int m_ConsumeYuanBao;
        private List<int> m_ItemIDList;
        private List<int> m_ItemNumList;
        private int m_Type;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int ConsumeMoney { get { if (!mIsInit) Init(); return m_ConsumeMoney; } }
        public int ConsumeYuanBao { get { if (!mIsInit) Init(); return m_ConsumeYuanBao; } }
        public List<int> ItemIDList { get { if (!mIsInit) Init(); return m_ItemIDList; } }
        public List<int> ItemNumList { get { if (!mIsInit) Init(); return m_ItemNumList; } }
        public int Type { get { if (!mIsInit) Init(); return m_Type; } }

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
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            // Columns 1 and 2 are read as plain ints, so a value past int.MaxValue throws
            // OverflowException.
            m_ConsumeMoney = int.Parse(fields[1]);
            m_ConsumeYuanBao = int.Parse(fields[2]);
            // ItemIDList and ItemNumList come from separate cells, so each list's length depends
            // only on its own cell.
            m_ItemIDList = TabColumn.List<int>(fields[3], s => int.Parse(s));
            m_ItemNumList = TabColumn.List<int>(fields[4], s => int.Parse(s));
            m_Type = int.Parse(fields[5]);
            mIsInit = true;
        }
    }
}
