/*
 * Stores one row of the wit compete table: a question field, four answer values, a correct-answer
 * field, Money and a float Coefficient, nine columns in all. Load parses everything unless
 * DataProvider.IsDelayLoad is true. In that case only the ID is read, and Init fills the rest on
 * the first read of another property, then clears the saved text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
namespace Shark
{
    public class Tab_WitCompete : IDataUnit
    {
        public int GetId()
        {
            return ID;
        }
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        public int QuestionDic
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_QuestionDic;
            }
            set
            {
                m_QuestionDic = value;
            }
        }

        /// <summary>
        /// Four values from columns 2 to 5 in order; CorrectANswer comes from its own column 6, and
        /// the code does not check it against these entries.
        /// </summary>
        public List<int> AnswerList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AnswerList;
            }
            set
            {
                m_AnswerList = value;
            }
        }

        public int CorrectANswer
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CorrectANswer;
            }
            set
            {
                m_CorrectANswer = value;
            }
        }

        public int Money
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Money;
            }
            set
            {
                m_Money = value;
            }
        }

        /// <summary>
        /// Invariant-culture float, so 1.5 parses the same on every locale.
        /// </summary>
        public float Coefficient
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Coefficient;
            }
            set
            {
                m_Coefficient = value;
            }
        }
        /// <summary>
        /// One call per instance: in eager mode a repeat call grows AnswerList to eight entries.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the digits before the first tab; with no tab, IndexOf gives -1 and
                // Substring throws.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Requires at least nine fields; extra trailing fields are ignored.
            string[] dataRowArrayNoLazy = dataRow.Split('\t');
            m_ID = Int32.Parse(dataRowArrayNoLazy[0]);
            m_QuestionDic = Int32.Parse(dataRowArrayNoLazy[1]);
            m_AnswerList.Add(Int32.Parse(dataRowArrayNoLazy[2]));
            m_AnswerList.Add(Int32.Parse(dataRowArrayNoLazy[3]));
            m_AnswerList.Add(Int32.Parse(dataRowArrayNoLazy[4]));
            m_AnswerList.Add(Int32.Parse(dataRowArrayNoLazy[5]));
            m_CorrectANswer = Int32.Parse(dataRowArrayNoLazy[6]);
            m_Money = Int32.Parse(dataRowArrayNoLazy[7]);
            m_Coefficient = Single.Parse(dataRowArrayNoLazy[8], CultureInfo.InvariantCulture);
            mIsInit = true;
        }

        /// <summary>
        /// Parses columns 1 to 8 only, since the delayed Load already set m_ID; mIsInit and the
        /// emptied dataRow stop it from running again.
        /// </summary>
        private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
            m_QuestionDic = Int32.Parse(dataRowArray[1]);
            m_AnswerList.Add(Int32.Parse(dataRowArray[2]));
            m_AnswerList.Add(Int32.Parse(dataRowArray[3]));
            m_AnswerList.Add(Int32.Parse(dataRowArray[4]));
            m_AnswerList.Add(Int32.Parse(dataRowArray[5]));
            m_CorrectANswer = Int32.Parse(dataRowArray[6]);
            m_Money = Int32.Parse(dataRowArray[7]);
            m_Coefficient = Single.Parse(dataRowArray[8], CultureInfo.InvariantCulture);
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ID;
        private int m_QuestionDic;
        private List<int> m_AnswerList = new List<int>();
        private int m_CorrectANswer;
        private int m_Money;
        private float m_Coefficient;

        private string dataRow = string.Empty;
        /// <summary>
        /// Setters do not set this, so assignments made in delayed mode before any read are
        /// overwritten by Init.
        /// </summary>
        private bool mIsInit = false;
    }
}
