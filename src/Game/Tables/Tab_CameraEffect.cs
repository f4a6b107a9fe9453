/*
 * A three-column row keyed by column 0: a '|' list of integer parameters and a type. Load parses
 * it whole, or with DataProvider.IsDelayLoad keeps the text for Init to parse on the first read of
 * ParamList or Type.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_CameraEffect
    public class Tab_CameraEffect : IDataUnit
    {
        private int m_Id;
        private List<int> m_ParamList;
        private int m_Type;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public List<int> ParamList { get { if (!mIsInit) Init(); return m_ParamList; } }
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
            // An empty cell gives an empty list, not null. "3|0|12" gives [3, 0, 12], and an empty
            // piece, as in "3||12", fails int.Parse.
            m_ParamList = TabColumn.List<int>(fields[1], s => int.Parse(s));
            m_Type = int.Parse(fields[2]);
            mIsInit = true;
        }
    }
}
