/*
 * Maps one tab-separated pet soul stone row of 13 fields, columns 0 to 12, to typed fields that
 * include two four-entry lists. Load parses everything at once or, under DataProvider.IsDelayLoad,
 * keeps the raw row and parses only the Id. The first read of any other property then calls Init,
 * which finishes the parse and drops the row.
 */
using System.Collections.Generic;

namespace Shark
{
    public class Tab_PetSoulStone : IDataUnit
    {
        private int m_Id;
        /// <summary>
        ///     ID
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        private int m_Type;
        /// <summary>
        ///     魂石类型，用于联动显示魂石效果
        /// </summary>
        public int Type {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Type;
            }
            set { m_Type = value; }
        }

        private int m_Level;
        /// <summary>
        ///     魂石等级
        /// </summary>
        public int Level {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Level;
            }
            set { m_Level = value; }
        }

        private int m_ItemID;
        /// <summary>
        ///     消耗道具id
        /// </summary>
        public int ItemID {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ItemID;
            }
            set { m_ItemID = value; }
        }

        private int m_UnlockLimit;
        /// <summary>
        ///     解锁条件
        /// </summary>
        public int UnlockLimit {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_UnlockLimit;
            }
            set { m_UnlockLimit = value; }
        }

        /// <summary>
        /// The four ids come from consecutive columns 5 to 8 and are not interleaved with their
        /// values. Index k comes from column 5+k, and its value in AttrList from column 9+k; for
        /// example, index 2 pairs columns 7 and 11.
        /// </summary>
        private List<int> m_AttrIDList = new List<int>();
        /// <summary>
        ///     魂石属性ID
        /// </summary>
        public List<int> AttrIDList {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AttrIDList;
            }
            set { m_AttrIDList = value; }
        }

        /// <summary>
        /// The four values come from columns 9 to 12, in the same index order as AttrIDList.
        /// </summary>
        private List<int> m_AttrList = new List<int>();
        /// <summary>
        ///     魂石属性值
        /// </summary>
        public List<int> AttrList {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AttrList;
            }
            set { m_AttrList = value; }
        }

        private bool mIsInit;
        /// <summary>
        /// This holds the raw line between a delayed Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here, and the attribute lists stay
                // empty until Init.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strLst = dataRow.Split('\t');

            m_Id = int.Parse(strLst[0]);
            m_Type = int.Parse(strLst[1]);
            m_Level = int.Parse(strLst[2]);
            m_ItemID = int.Parse(strLst[3]);
            m_UnlockLimit = int.Parse(strLst[4]);
            m_AttrIDList.Add(int.Parse(strLst[5]));
            m_AttrIDList.Add(int.Parse(strLst[6]));
            m_AttrIDList.Add(int.Parse(strLst[7]));
            m_AttrIDList.Add(int.Parse(strLst[8]));
            m_AttrList.Add(int.Parse(strLst[9]));
            m_AttrList.Add(int.Parse(strLst[10]));
            m_AttrList.Add(int.Parse(strLst[11]));
            m_AttrList.Add(int.Parse(strLst[12]));
            mIsInit = true;
        }
        public System.Int32 GetId()
        {
            return Id;
        }

        /// <summary>
        /// Init parses columns 1 to 12 of the stored row in the same positions as Load and leaves
        /// m_Id as the delayed Load set it. It then marks the row parsed and empties the stored
        /// text.
        /// </summary>
        private void Init()
        {
            string[] strLst = dataRow.Split('\t');

            m_Type = int.Parse(strLst[1]);
            m_Level = int.Parse(strLst[2]);
            m_ItemID = int.Parse(strLst[3]);
            m_UnlockLimit = int.Parse(strLst[4]);
            m_AttrIDList.Add(int.Parse(strLst[5]));
            m_AttrIDList.Add(int.Parse(strLst[6]));
            m_AttrIDList.Add(int.Parse(strLst[7]));
            m_AttrIDList.Add(int.Parse(strLst[8]));
            m_AttrList.Add(int.Parse(strLst[9]));
            m_AttrList.Add(int.Parse(strLst[10]));
            m_AttrList.Add(int.Parse(strLst[11]));
            m_AttrList.Add(int.Parse(strLst[12]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// This class adds no members; its behaviour comes from DataInstance&lt;Tab_PetSoulStone&gt;.
    /// </summary>
    public class Tab_PetSoulStoneProvider : DataInstance<Tab_PetSoulStone>
    {
    }

}
