/*
 * A four-column row keyed by column 0: a name, a sound id and a '|' list of effect ids. When
 * DataProvider.IsDelayLoad is on, Load keeps the raw row, and Init parses it on the first property
 * read; otherwise Load parses it at once.
 */
using System.Collections.Generic;

namespace Shark
{
    // Tab_Animation
    public class Tab_Animation : IDataUnit
    {
        private int m_Id;
        private string m_AinmName;
        private int m_SoundID;
        private List<int> m_StartEffectList;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string AinmName { get { if (!mIsInit) Init(); return m_AinmName; } }
        public int SoundID { get { if (!mIsInit) Init(); return m_SoundID; } }
        public List<int> StartEffectList { get { if (!mIsInit) Init(); return m_StartEffectList; } }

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
            // Dropping the row after Parse frees the text. mIsInit, set at the end of Parse, keeps
            // Init from running again on the now-empty row.
            dataRow = string.Empty;
        }

        private void Parse(string[] fields)
        {
            m_AinmName = fields[1];
            m_SoundID = int.Parse(fields[2]);
            m_StartEffectList = TabColumn.List<int>(fields[3], s => int.Parse(s));
            mIsInit = true;
        }
    }
}
