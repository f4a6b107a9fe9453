/*
 * Shows one soul stone slot: the player's level against the slot's Level from Tab_PetSoulStone,
 * and how many of its stone item are in the backpack. ShowPanel picks the type and slot, shows the
 * root and redraws. After that the labels redraw on soul stone and item events while the panel is
 * enabled. The use button sends a batch use of the chosen slot's stone for the pet.
 */
using System.Collections.Generic;
using Shark;

/// <summary>The soul stone panel of the mount page: the chosen slot's level and stones, and the use button (batch use through PetData).</summary>
public class PetSoulStoneUILogic : ComponentBase
{
    private byte m_Type;
    private int m_SelectId = -1;
    private UILabel m_LevelLabel;
    private UILabel m_CountLabel;

    public int SelectId
    {
        get { return m_SelectId; }
    }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_LevelLabel = attrList.m_lstLabel[0];
        m_CountLabel = attrList.m_lstLabel[1];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnUseBtnClick));
        // Registers the events at creation; nothing is drawn yet, because no slot is chosen until
        // ShowPanel.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddPetSoulStone, Refresh);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, Refresh);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddPetSoulStone, Refresh);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, Refresh);
    }

    /// <summary>Shows the slots of this type with nId chosen (-1: the first slot of the type).</summary>
    public void ShowPanel(byte nType, int nId)
    {
        m_Type = nType;
        m_SelectId = nId;
        if (m_SelectId < 0)
        {
            List<Tab_PetSoulStone> list = DataInstance<Tab_PetSoulStone>.Instance.ListData;
            // Find returns the first row in table order with a matching Type; when none matches,
            // the id stays -1 and Refresh draws nothing.
            Tab_PetSoulStone first = list.Find(t => t.Type == nType);
            m_SelectId = first != null ? first.Id : -1;
        }
        SetRootObjActive(true);
        Refresh();
    }

    public void ClosePanel()
    {
        SetRootObjActive(false);
    }

    private void Refresh()
    {
        // When no row is found, both labels keep their last text.
        Tab_PetSoulStone data = DataInstance<Tab_PetSoulStone>.Instance.GetDataById(m_SelectId);
        if (data == null)
        {
            return;
        }
        int nLevel = GameManager.gameManager.PlayerDataPool.PetSoulStoneData.GetLevel(data.Id);
        // For example, level 4 of a slot whose Level is 10 reads "Lv.4/10".
        UIManager.SetLabel(m_LevelLabel, "Lv." + nLevel + "/" + data.Level);
        UIManager.SetLabel(m_CountLabel, GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.ItemID).ToString());
    }

    public void OnUseBtnClick()
    {
        // With no slot chosen, nothing is sent.
        if (m_SelectId < 0)
        {
            return;
        }
        Games.Pet.PetData.SendBatchUseItemMsg(m_SelectId, QuickUseSoulStoneType.Pet);
    }
}
