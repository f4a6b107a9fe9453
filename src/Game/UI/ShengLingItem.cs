using Shark;
using UnityEngine;

/// <summary>One ShengLing of the ShengLing panel's left list: lock, level, selection and red dot; a click shows it on the panel.</summary>
public class ShengLingItem : ComponentBase
{
    private const string EffectGroup = "ShengLingEffect";

    private SMDShengLingUnit m_Item;
    private Tab_ShengLingBase m_Data;
    private GameObject m_Select;
    private GameObject m_RedPoint;
    private GameObject m_Lock;
    private GameObject m_EffectRoot;
    private UILabel m_LevelLabel;

    public int Id
    {
        get { return m_Data != null ? m_Data.Id : -1; }
    }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Select = attrList.m_lstGameObj[0];
        m_RedPoint = attrList.m_lstGameObj[1];
        m_Lock = attrList.m_lstGameObj[2];
        m_EffectRoot = attrList.m_lstGameObj[3];
        m_LevelLabel = attrList.m_lstLabel[0];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
    }

    /// <summary>Shows the ShengLing (vItem null: not activated yet); bJiHuo: it was just activated and stays chosen.</summary>
    public void InitShengLingItem(SMDShengLingUnit vItem, Tab_ShengLingBase vData, bool bJiHuo)
    {
        m_Item = vItem;
        m_Data = vData;
        m_Lock.SetActive(vItem == null);
        UIManager.SetLabel(m_LevelLabel, vItem != null ? "Lv." + vItem.Level : string.Empty);
        if (bJiHuo)
        {
            SetSelect(true);
        }
        UpdateRedPoint();
    }

    public void UpdateRedPoint()
    {
        Games.Pet.PetData petData = GameManager.gameManager.PlayerDataPool.PetData;
        m_RedPoint.SetActive(m_Data != null && (petData.CanShengLingJH(Id) || petData.CanShengLingQH(Id) || petData.CanShengLingJie(Id)));
    }

    public void SetSelect(bool bSelect)
    {
        m_Select.SetActive(bSelect);
    }

    /// <summary>Chosen by a click: the panel keeps the page it shows.</summary>
    public void ItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Select(EShengLingPanelType.Type_Invalid);
    }

    /// <summary>Chosen when the panel opens: the panel shows the strengthen page.</summary>
    public void ItemBtnOnClick2()
    {
        Select(EShengLingPanelType.Type_QiangHua);
    }

    private void Select(EShengLingPanelType eType)
    {
        if (m_Data == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_SetSelectAllFalse);
        SetSelect(true);
        CEventManager.Instance.FireEvent<EShengLingPanelType, int>(EEventType.Event_ShowShengLingPanel, eType, Id);
    }

    public void PlayJHEffect()
    {
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jihuo_01", m_EffectRoot, 0, EffectGroup, 1000);
    }

    public void PlayQHEffect()
    {
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_qianghua_01", m_EffectRoot, 0, EffectGroup, 1000);
    }

    public void PlayJieEffect()
    {
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shengjie_01", m_EffectRoot, 0, EffectGroup, 1000);
    }
}
