using Shark;
using UnityEngine;

/// <summary>One skill of a ShengLing's step page: lit when the step row activates it, with an effect when it has just lit.</summary>
public class ShengLingSkillItem : ComponentBase
{
    private GameObject m_Active;
    private GameObject m_Inactive;
    private GameObject m_EffectRoot;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Active = attrList.m_lstGameObj[0];
        m_Inactive = attrList.m_lstGameObj[1];
        m_EffectRoot = attrList.m_lstGameObj[2];
    }

    public void InitShengLingSkill(Tab_ShengLingLevelUp vData, int nIndex)
    {
        bool bHas = vData != null && nIndex < vData.IsActiveList.Count;
        SetRootObjActive(bHas);
        if (!bHas)
        {
            return;
        }
        bool bActive = vData.IsActiveList[nIndex] > 0;
        m_Active.SetActive(bActive);
        m_Inactive.SetActive(!bActive);
        if (GameManager.gameManager.PlayerDataPool.PetData.CanPlaySkillEffect(vData, nIndex) && bActive)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jinengjihuo_01", m_EffectRoot, 0, "ShengLingEffect", 1000);
        }
    }
}
