/*
 * Maps one nine-column row to an ID, end days, an item ID, an open day, a rank ID, a recommend
 * list and name, a sort ID and a type list. Load either converts every column or, with
 * DataProvider.IsDelayLoad set, keeps the text and parses only the ID. The first read of any other
 * property runs Init, which parses through Parse and then clears the stored row.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_KaiFuPaiHang
    public class Tab_KaiFuPaiHang : IDataUnit
    {
        private int m_Id;
        private int m_EndDays;
        private int m_ItemId;
        private int m_OpenDay;
        private int m_RankId;
        private List<int> m_RecommendList;
        private string m_RecommendName;
        private int m_SortId;
        private List<int> m_TypeList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int EndDays { get { if (!mIsInit) Init(); return m_EndDays; } }
        public int ItemId { get { if (!mIsInit) Init(); return m_ItemId; } }
        public int OpenDay { get { if (!mIsInit) Init(); return m_OpenDay; } }
        public int RankId { get { if (!mIsInit) Init(); return m_RankId; } }
        public List<int> RecommendList { get { if (!mIsInit) Init(); return m_RecommendList; } }
        public string RecommendName { get { if (!mIsInit) Init(); return m_RecommendName; } }
        public int SortId { get { if (!mIsInit) Init(); return m_SortId; } }
        public List<int> TypeList { get { if (!mIsInit) Init(); return m_TypeList; } }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For example, "3\t7\t..." gives ID 3, while "7" and the later columns stay as
                // unparsed text.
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
            m_EndDays = int.Parse(fields[1]);
            m_ItemId = int.Parse(fields[2]);
            m_OpenDay = int.Parse(fields[3]);
            m_RankId = int.Parse(fields[4]);
            m_RecommendList = TabColumn.List<int>(fields[5], s => int.Parse(s));
            m_RecommendName = fields[6];
            m_SortId = int.Parse(fields[7]);
            // Column 8 is read last. The row needs at least nine tab-separated columns, or this
            // indexing throws.
            m_TypeList = TabColumn.List<int>(fields[8], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
