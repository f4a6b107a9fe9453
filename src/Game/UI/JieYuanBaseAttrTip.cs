/*
 * Fills a tip block with an item's base attributes and reports, through BaseAttrHeight, the height
 * the block takes, so a caller can place the next block below it. Label 0 is the title, and each
 * later label shows the attribute at its own position minus one.
 */
using Shark;
using UnityEngine;

namespace GCGame
{
    /// <summary>The base attributes of a JieYuan item: a title, then one label per attribute of Tab_JieYuanBase.</summary>
    public class JieYuanBaseAttrTip : ComponentBase
    {
        private const int TitleHeight = 30;
        private const int LineHeight = 26;

        public int BaseAttrHeight { get; set; }

        public void InitJieYuanBaseAttr(Tab_JieYuanBase vData, SMDJieYuanItemUnit vUnit, bool bShowTitle)
        {
            AttributeList attrList = GetAttrList();
            // With no data or no labels the block takes no height, and its labels keep whatever
            // they showed before.
            if (vData == null || attrList == null || attrList.m_lstLabel.Count == 0)
            {
                BaseAttrHeight = 0;
                return;
            }
            UILabel title = attrList.m_lstLabel[0];
            title.gameObject.SetActive(bShowTitle);
            UIManager.SetLabel(title, vData.Name);
            int lines = 0;
            for (int i = 1; i < attrList.m_lstLabel.Count; i++)
            {
                UILabel line = attrList.m_lstLabel[i];
                int index = i - 1;
                // A line is shown only where both lists have an entry at that index and the id is
                // not negative.
                bool show = index < vData.AttrIdList.Count && index < vData.AttrValueList.Count && vData.AttrIdList[index] >= 0;
                line.gameObject.SetActive(show);
                if (show)
                {
                    int attrId = vData.AttrIdList[index];
                    UIManager.SetLabel(line, StrDictionary.GetClientDictionaryString(attrId) + " " +
                        UIManager.GetAttrValueTxt(vData.AttrValueList[index], (EPropertyType)attrId));
                    lines++;
                }
            }
            // Only shown lines count toward the height; for example, a shown title with three
            // attribute lines gives 30 + 3 * 26 = 108.
            BaseAttrHeight = (bShowTitle ? TitleHeight : 0) + lines * LineHeight;
        }
    }
}
