using UnityEngine;

// Window class registered by UIManager; its own logic is not part of this hotfix.
public class NoLimitUILogic : ComponentBase
{
    // the message tips shown over every window (its child "MessageTipUI", else the first object of its list)
    public GameObject m_MessageTipUI;

    public override void Awake()
    {
        Transform tip = transform.Find("MessageTipUI");
        AttributeList attrList = GetAttrList();
        if (tip != null)
        {
            m_MessageTipUI = tip.gameObject;
        }
        else
        {
            m_MessageTipUI = attrList != null && attrList.m_lstGameObj.Count > 0 ? attrList.m_lstGameObj[0] : gameObject;
        }
    }
}
