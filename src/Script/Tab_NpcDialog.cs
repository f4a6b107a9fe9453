/*
 * Builds an NPC dialog record from a tab-separated row of fifty-six columns: a text line, three
 * integers and fifty-one mission IDs. With DataProvider.IsDelayLoad off, Load parses the whole row
 * and sets mIsInit. With it on, Load keeps the row and parses only the Id, and the first getter
 * call on any other member runs Init to parse the rest and drop the stored row. Id and GetId read
 * the stored number directly and never start that parse.
 */
using System;
using System.Collections.Generic;

namespace Shark
{
    public class Tab_NpcDialog : IDataUnit
    {
        /// <summary>
        /// Set from column 0 in both load paths, so it is valid as soon as Load returns, in either
        /// mode.
        /// </summary>
        private int m_Id;
        public int Id { get{ return m_Id;} set { m_Id = value; } }
        /// <summary>
        /// Taken verbatim from column 1; an empty column gives an empty string, not null.
        /// </summary>
        private string m_Dialog;
        public string Dialog { get{ if (!mIsInit) {Init();} return m_Dialog;} set { m_Dialog = value; } }
        private int m_OptionDialogId;
        public int OptionDialogId { get{ if (!mIsInit) {Init();} return m_OptionDialogId;} set { m_OptionDialogId = value; } }
        private int m_OptionDialogType;
        public int OptionDialogType { get{ if (!mIsInit) {Init();} return m_OptionDialogType;} set { m_OptionDialogType = value; } }
        private int m_ScriptId;
        public int ScriptId { get{ if (!mIsInit) {Init();} return m_ScriptId;} set { m_ScriptId = value; } }
        /// <summary>
        /// Holds columns 5 through 55 in column order, so MissionIDList[i] comes from column i + 5:
        /// index 0 is column 5 and index 50 is column 55, which makes 51 entries. Each of those
        /// columns must hold a parseable integer, because an empty one throws FormatException.
        /// </summary>
        private List<int> m_MissionIDList = new List<int>();
        public List<int> MissionIDList { get{ if (!mIsInit) {Init();} return m_MissionIDList;} set { m_MissionIDList = value; } }
        private string dataRow = string.Empty;
        private bool mIsInit = false;

        /// <summary>
        /// The row needs at least 56 fields. In delayed mode only the text before the first tab is
        /// parsed here, so a malformed later column throws only when a getter first runs Init, not
        /// during Load.
        /// </summary>
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split on tab keeps empty fields, so field positions always match column positions
            // even when a cell is blank.
            string[] content = dataRow.Split('\t'); 
            m_Id = int.Parse(content[0]);
            m_Dialog = content[1];
            m_OptionDialogId = int.Parse(content[2]);
            m_OptionDialogType = int.Parse(content[3]);
            m_ScriptId = int.Parse(content[4]);
            // The 51 Add calls run in ascending column order, and each ID's position in the list
            // depends on that order.
            m_MissionIDList.Add(int.Parse(content[5]));
            m_MissionIDList.Add(int.Parse(content[6]));
            m_MissionIDList.Add(int.Parse(content[7]));
            m_MissionIDList.Add(int.Parse(content[8]));
            m_MissionIDList.Add(int.Parse(content[9]));
            m_MissionIDList.Add(int.Parse(content[10]));
            m_MissionIDList.Add(int.Parse(content[11]));
            m_MissionIDList.Add(int.Parse(content[12]));
            m_MissionIDList.Add(int.Parse(content[13]));
            m_MissionIDList.Add(int.Parse(content[14]));
            m_MissionIDList.Add(int.Parse(content[15]));
            m_MissionIDList.Add(int.Parse(content[16]));
            m_MissionIDList.Add(int.Parse(content[17]));
            m_MissionIDList.Add(int.Parse(content[18]));
            m_MissionIDList.Add(int.Parse(content[19]));
            m_MissionIDList.Add(int.Parse(content[20]));
            m_MissionIDList.Add(int.Parse(content[21]));
            m_MissionIDList.Add(int.Parse(content[22]));
            m_MissionIDList.Add(int.Parse(content[23]));
            m_MissionIDList.Add(int.Parse(content[24]));
            m_MissionIDList.Add(int.Parse(content[25]));
            m_MissionIDList.Add(int.Parse(content[26]));
            m_MissionIDList.Add(int.Parse(content[27]));
            m_MissionIDList.Add(int.Parse(content[28]));
            m_MissionIDList.Add(int.Parse(content[29]));
            m_MissionIDList.Add(int.Parse(content[30]));
            m_MissionIDList.Add(int.Parse(content[31]));
            m_MissionIDList.Add(int.Parse(content[32]));
            m_MissionIDList.Add(int.Parse(content[33]));
            m_MissionIDList.Add(int.Parse(content[34]));
            m_MissionIDList.Add(int.Parse(content[35]));
            m_MissionIDList.Add(int.Parse(content[36]));
            m_MissionIDList.Add(int.Parse(content[37]));
            m_MissionIDList.Add(int.Parse(content[38]));
            m_MissionIDList.Add(int.Parse(content[39]));
            m_MissionIDList.Add(int.Parse(content[40]));
            m_MissionIDList.Add(int.Parse(content[41]));
            m_MissionIDList.Add(int.Parse(content[42]));
            m_MissionIDList.Add(int.Parse(content[43]));
            m_MissionIDList.Add(int.Parse(content[44]));
            m_MissionIDList.Add(int.Parse(content[45]));
            m_MissionIDList.Add(int.Parse(content[46]));
            m_MissionIDList.Add(int.Parse(content[47]));
            m_MissionIDList.Add(int.Parse(content[48]));
            m_MissionIDList.Add(int.Parse(content[49]));
            m_MissionIDList.Add(int.Parse(content[50]));
            m_MissionIDList.Add(int.Parse(content[51]));
            m_MissionIDList.Add(int.Parse(content[52]));
            m_MissionIDList.Add(int.Parse(content[53]));
            m_MissionIDList.Add(int.Parse(content[54]));
            m_MissionIDList.Add(int.Parse(content[55]));
            mIsInit = true;
        }

        public int GetId()
        {
            // Returns the Id property, which does not check mIsInit, so calling GetId never parses
            // the remaining columns.
            return Id;
        }

        /// <summary>
        /// Runs once, on the first read of Dialog, OptionDialogId, OptionDialogType, ScriptId or
        /// MissionIDList while mIsInit is false. It skips column 0 because Load has already set
        /// m_Id from it.
        /// </summary>
        private void Init()
        {
            string[] content = this.dataRow.Split('\t'); 
            m_Dialog = content[1];
            m_OptionDialogId = int.Parse(content[2]);
            m_OptionDialogType = int.Parse(content[3]);
            m_ScriptId = int.Parse(content[4]);
            // Adds to the list created by the field initializer. That list is still empty here,
            // because Load's delayed branch returned before any Add.
            m_MissionIDList.Add(int.Parse(content[5]));
            m_MissionIDList.Add(int.Parse(content[6]));
            m_MissionIDList.Add(int.Parse(content[7]));
            m_MissionIDList.Add(int.Parse(content[8]));
            m_MissionIDList.Add(int.Parse(content[9]));
            m_MissionIDList.Add(int.Parse(content[10]));
            m_MissionIDList.Add(int.Parse(content[11]));
            m_MissionIDList.Add(int.Parse(content[12]));
            m_MissionIDList.Add(int.Parse(content[13]));
            m_MissionIDList.Add(int.Parse(content[14]));
            m_MissionIDList.Add(int.Parse(content[15]));
            m_MissionIDList.Add(int.Parse(content[16]));
            m_MissionIDList.Add(int.Parse(content[17]));
            m_MissionIDList.Add(int.Parse(content[18]));
            m_MissionIDList.Add(int.Parse(content[19]));
            m_MissionIDList.Add(int.Parse(content[20]));
            m_MissionIDList.Add(int.Parse(content[21]));
            m_MissionIDList.Add(int.Parse(content[22]));
            m_MissionIDList.Add(int.Parse(content[23]));
            m_MissionIDList.Add(int.Parse(content[24]));
            m_MissionIDList.Add(int.Parse(content[25]));
            m_MissionIDList.Add(int.Parse(content[26]));
            m_MissionIDList.Add(int.Parse(content[27]));
            m_MissionIDList.Add(int.Parse(content[28]));
            m_MissionIDList.Add(int.Parse(content[29]));
            m_MissionIDList.Add(int.Parse(content[30]));
            m_MissionIDList.Add(int.Parse(content[31]));
            m_MissionIDList.Add(int.Parse(content[32]));
            m_MissionIDList.Add(int.Parse(content[33]));
            m_MissionIDList.Add(int.Parse(content[34]));
            m_MissionIDList.Add(int.Parse(content[35]));
            m_MissionIDList.Add(int.Parse(content[36]));
            m_MissionIDList.Add(int.Parse(content[37]));
            m_MissionIDList.Add(int.Parse(content[38]));
            m_MissionIDList.Add(int.Parse(content[39]));
            m_MissionIDList.Add(int.Parse(content[40]));
            m_MissionIDList.Add(int.Parse(content[41]));
            m_MissionIDList.Add(int.Parse(content[42]));
            m_MissionIDList.Add(int.Parse(content[43]));
            m_MissionIDList.Add(int.Parse(content[44]));
            m_MissionIDList.Add(int.Parse(content[45]));
            m_MissionIDList.Add(int.Parse(content[46]));
            m_MissionIDList.Add(int.Parse(content[47]));
            m_MissionIDList.Add(int.Parse(content[48]));
            m_MissionIDList.Add(int.Parse(content[49]));
            m_MissionIDList.Add(int.Parse(content[50]));
            m_MissionIDList.Add(int.Parse(content[51]));
            m_MissionIDList.Add(int.Parse(content[52]));
            m_MissionIDList.Add(int.Parse(content[53]));
            m_MissionIDList.Add(int.Parse(content[54]));
            m_MissionIDList.Add(int.Parse(content[55]));
            // mIsInit is set before dataRow is cleared, so later getters skip Init and never try
            // to parse the empty string.
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    public class Tab_NpcDialogProvider: DataInstance<Tab_NpcDialog>
    {
    }
}
