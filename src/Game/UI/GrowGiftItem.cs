/*
 * Fills one gift-fund row. Awake reads the item cell, the three state marks and the condition
 * label from fixed AttributeList slots, so Init works only after Awake. Init builds a CItem from
 * the table row and shows the one mark matching state 0, 1 or 2.
 */
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>One row of the gift-fund list: the reward of a Tab_GrowUpBag row, its level condition and its state (0 locked, 1 claimable, 2 claimed).</summary>
public class GrowGiftItem : ComponentBase
{
    private UIItemCtrl m_Item;
    private UILabel m_Condition;
    private GameObject m_Locked;
    private GameObject m_CanGet;
    private GameObject m_AlreadyGet;

    public Tab_GrowUpBag Data { get; private set; }
    public int State { get; private set; }

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        // CheckAndAddComp reuses a UIItemCtrl already on that object and otherwise makes one and
        // runs its Awake.
        m_Item = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[0]);
        m_Locked = attr.m_lstGameObj[1];
        m_CanGet = attr.m_lstGameObj[2];
        m_AlreadyGet = attr.m_lstGameObj[3];
        m_Condition = attr.m_lstLabel[0];
    }

    public void Init(Tab_GrowUpBag data, int nState)
    {
        Data = data;
        State = nState;
        CItem item = new CItem();
        item.ItemId = data.ItemID;
        item.ItemCount = data.ItemNum;
        m_Item.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(16000));
        m_Condition.text = StrDictionary.GetClientDictionaryString(16000054, data.NeedLevel);
        // A state outside 0 to 2 leaves all three marks hidden.
        m_Locked.SetActive(nState == 0);
        m_CanGet.SetActive(nState == 1);
        m_AlreadyGet.SetActive(nState == 2);
    }
}
