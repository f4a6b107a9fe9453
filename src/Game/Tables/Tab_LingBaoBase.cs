/*
 * Decodes one nine-column row: an ID, two integer attribute lists, a FakeObjId, a name, a type and
 * three unlock values. Load parses the row immediately unless DataProvider.IsDelayLoad is set. In
 * that case only the ID is taken from the text before the first tab, and the first read of any
 * other property runs Init, which parses the stored text and then releases it.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_LingBaoBase
    public class Tab_LingBaoBase : IDataUnit
    {
        private int m_Id;
        private List<int> m_AttrIdList;
        private List<int> m_AttrValueList;
        private int m_FakeObjId;
        private string m_Name;
        private int m_Type;
        private int m_UnlockParam;
        private int m_UnlockParamSec;
        private int m_UnlockType;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public List<int> AttrIdList { get { if (!mIsInit) Init(); return m_AttrIdList; } }
        public List<int> AttrValueList { get { if (!mIsInit) Init(); return m_AttrValueList; } }
        /// <summary>
        /// Integer from column 3. This class only stores it and performs no lookup with it.
        /// </summary>
        public int FakeObjId { get { if (!mIsInit) Init(); return m_FakeObjId; } }
        public string Name { get { if (!mIsInit) Init(); return m_Name; } }
        public int Type { get { if (!mIsInit) Init(); return m_Type; } }
        public int UnlockParam { get { if (!mIsInit) Init(); return m_UnlockParam; } }
        public int UnlockParamSec { get { if (!mIsInit) Init(); return m_UnlockParamSec; } }
        public int UnlockType { get { if (!mIsInit) Init(); return m_UnlockType; } }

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
            m_AttrIdList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            m_AttrValueList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            m_FakeObjId = int.Parse(fields[3]);
            m_Name = fields[4];
            m_Type = int.Parse(fields[5]);
            // Columns 6 to 8 hold UnlockParam, UnlockParamSec and UnlockType, in that order, all
            // as plain integers.
            m_UnlockParam = int.Parse(fields[6]);
            m_UnlockParamSec = int.Parse(fields[7]);
            m_UnlockType = int.Parse(fields[8]);
            mIsInit = true;
        }
    }
}
