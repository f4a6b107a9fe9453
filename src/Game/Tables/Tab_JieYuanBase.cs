/*
 * Typed view of one eight-column row: ID, component and decompose integers, a name, a quality, two
 * integer attribute lists and a suit ID. Load parses the row at once unless
 * DataProvider.IsDelayLoad is set. In that case only the ID is read, and Init parses the rest on
 * the first read of any other property, after which the raw text is dropped.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_JieYuanBase
    public class Tab_JieYuanBase : IDataUnit
    {
        private int m_Id;
        private int m_Component;
        private int m_Decompose;
        private string m_Name;
        private int m_Quality;
        private List<int> m_AttrIdList;
        private List<int> m_AttrValueList;
        private int m_SuitId;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int Component { get { if (!mIsInit) Init(); return m_Component; } }
        public int Decompose { get { if (!mIsInit) Init(); return m_Decompose; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public int Quality { get { if (!mIsInit) Init(); return m_Quality; } }
        public List<int> AttrIdList { get { if (!mIsInit) Init(); return m_AttrIdList; } }
        public List<int> AttrValueList { get { if (!mIsInit) Init(); return m_AttrValueList; } }
        /// <summary>
        /// Integer from column 7, the last column this class reads.
        /// </summary>
        public int SuitId { get { if (!mIsInit) Init(); return m_SuitId; } }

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
            m_Component = int.Parse(fields[1]);
            m_Decompose = int.Parse(fields[2]);
            m_Name = fields[3];
            m_Quality = int.Parse(fields[4]);
            // Attribute IDs and values come from columns 5 and 6. Each list is built by
            // TabColumn.List with int.Parse as the converter, and nothing here checks that their
            // lengths match.
            m_AttrIdList = TabColumn.List<int>(fields[5], s => int.Parse(s));
            m_AttrValueList = TabColumn.List<int>(fields[6], s => int.Parse(s));
            m_SuitId = int.Parse(fields[7]);
            mIsInit = true;
        }
    }
}
