/*
 * Holds an Id, a numeric flag and two integer lists, all read from one tab-separated row. They are
 * read at Load or, in delay mode, on the first property access.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_ShengLingCopySceneType
    public class Tab_ShengLingCopySceneType : IDataUnit
    {
        private int m_Id;
        private bool m_IsActive;
        private List<int> m_UnLockParamList;
        private List<int> m_UnLockTypeList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public bool IsActive { get { if (!mIsInit) Init(); return m_IsActive; } }
        public List<int> UnLockParamList { get { if (!mIsInit) Init(); return m_UnLockParamList; } }
        public List<int> UnLockTypeList { get { if (!mIsInit) Init(); return m_UnLockTypeList; } }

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
            // Split is redone from the stored text each time Init runs. It runs once unless Parse
            // throws.
            Parse(dataRow.Split('\t'));
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            // "0" gives false and any nonzero integer gives true. A blank cell makes int.Parse
            // throw rather than default to false.
            m_IsActive = int.Parse(fields[1]) != 0;
            m_UnLockParamList = TabColumn.List<int>(fields[2], s => int.Parse(s));
            // UnLockTypeList comes from column 3 and UnLockParamList from column 2, the reverse of
            // their field order. The two lists are not checked for equal length.
            m_UnLockTypeList = TabColumn.List<int>(fields[3], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
