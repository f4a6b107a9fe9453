/*
 * Holds one table row of five integer columns after the id. They are parsed from tab-separated
 * text during Load or, when DataProvider.IsDelayLoad is set, by Init on the first property read.
 */
namespace Shark
{
    // Tab_WarPetArrayTechniqueLevelUp
    public class Tab_WarPetArrayTechniqueLevelUp : IDataUnit
    {
        private int m_Id;
        private int m_UnLockItem;
        private int m_UnLockItemNum;
        private int m_UnLockItemNumSec;
        private int m_UnLockItemSec;
        private int m_PetExp;
        private bool mIsInit;
        private string dataRow = string.Empty;

        /// <summary>
        /// Id does not call Init, so reading or setting it leaves the other columns unparsed in
        /// delay mode.
        /// </summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        public int UnLockItem { get { if (!mIsInit) Init(); return m_UnLockItem; } }
        public int UnLockItemNum { get { if (!mIsInit) Init(); return m_UnLockItemNum; } }
        public int UnLockItemNumSec { get { if (!mIsInit) Init(); return m_UnLockItemNumSec; } }
        public int UnLockItemSec { get { if (!mIsInit) Init(); return m_UnLockItemSec; } }
        public int PetExp { get { if (!mIsInit) Init(); return m_PetExp; } }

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

        /// <summary>
        /// Columns are taken by position, and the second pair lists the count before the item:
        /// column 3 is UnLockItemNumSec and column 4 is UnLockItemSec. Example:
        /// "1\t100\t5\t2\t200\t50" gives UnLockItem 100, UnLockItemNum 5, UnLockItemNumSec 2,
        /// UnLockItemSec 200 and PetExp 50.
        /// </summary>
        private void Parse(string[] fields)
        {
            m_UnLockItem = int.Parse(fields[1]);
            m_UnLockItemNum = int.Parse(fields[2]);
            m_UnLockItemNumSec = int.Parse(fields[3]);
            m_UnLockItemSec = int.Parse(fields[4]);
            m_PetExp = int.Parse(fields[5]);
            mIsInit = true;
        }
    }
}
