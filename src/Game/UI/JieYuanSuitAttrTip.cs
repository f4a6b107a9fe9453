/*
 * Shows the suit of a JieYuan item, or hides itself when the item has no suit row. Both labels get
 * the same colour tag, bright when the suit is active and grey when it is not.
 */
using Shark;
using UnityEngine;

namespace GCGame
{
    /// <summary>The suit of a JieYuan item (Tab_JieYuanSuit by Tab_JieYuanBase.SuitId): name and description, greyed when not active.</summary>
    public class JieYuanSuitAttrTip : ComponentBase
    {
        private const string ActiveColor = "[FBFFFF]";
        private const string InactiveColor = "[8A8F99]";

        public void InitSuitAttr(Tab_JieYuanBase vData, bool bActive)
        {
            Tab_JieYuanSuit vSuit = vData == null ? null : DataInstance<Tab_JieYuanSuit>.Instance.GetDataById(vData.SuitId);
            // The object is shown as soon as a suit is found, before the label checks below.
            gameObject.SetActive(vSuit != null);
            AttributeList attrList = GetAttrList();
            if (vSuit == null || attrList == null || attrList.m_lstLabel.Count < 2)
            {
                return;
            }
            // bActive picks one of the two tags, and both labels get the same one.
            string color = bActive ? ActiveColor : InactiveColor;
            UIManager.SetLabel(attrList.m_lstLabel[0], vSuit.Name);
            UIManager.SetLabel(attrList.m_lstLabel[1], vSuit.Desc);
            UIManager.SetLabelColor(attrList.m_lstLabel[0], color);
            UIManager.SetLabelColor(attrList.m_lstLabel[1], color);
        }
    }
}
