/*
 * Shows the reward items of one gift and a claim button, with the claimed state read from a
 * mission data value. Awake builds the item grid once from gift row 800. UpdateBtn runs at start
 * and on every Event_ReviewBtnUpdate, swapping the claim button for the claimed marker.
 */
using UnityEngine;
using Games.Item;
using Shark;

public class ReviewPanelLogic : ComponentBase
{
    UIGrid m_Grid;
    GameObject m_Item;
    UIButton m_GetBtn;
    GameObject m_HasGot;
    GameObject itemRoot;
    int m_BitNum = -1;
	 
    public override void Awake()
    {
        // The holder node is created only once, and InitItem passes it to HideChildren and
        // GetChild together with the grid.
        if (itemRoot == null)
        {
            itemRoot = UIManager.CreateEmptyNode(this.gameObject);
        }
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(13300);
        InitAttr();
        InitItem();
        UpdateBtn();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ReviewBtnUpdate, UpdateBtn);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ReviewBtnUpdate, UpdateBtn);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    void InitAttr()
    {
        AttributeList attr = GetAttrList();
        m_Grid = attr.m_lstGameObj[0].GetComponent<UIGrid>();
        m_Item = attr.m_lstGameObj[1];
        m_GetBtn = attr.m_lstGameObj[2].GetComponent<UIButton>();
        m_HasGot = attr.m_lstGameObj[3];
        m_GetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));
    }

    void InitItem()
    {
        Tab_OperationActivityGift tabGift = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(800);//五一好评礼包
        if (tabGift != null)
        {
            NGUITools.HideChildren(m_Grid, itemRoot);
            // Entries of -1 in GiftIDList are skipped. GiftNumList is read at the same index, so
            // it must be at least as long.
            for (int i = 0; i < tabGift.GiftIDList.Count; i++)
            {
                if(tabGift.GiftIDList[i] != -1)
                {
                    GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot, m_Item);
                    UIItemCtrl item = CheckAndAddComp<UIItemCtrl>(obj);
                    CItem tempItem = new CItem();
                    tempItem.ItemId = tabGift.GiftIDList[i];
                    tempItem.ItemCount = tabGift.GiftNumList[i];
                    item.ChangeItem(tempItem, m_BitNum);
                    item.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
            // Lays out the grid's children once all items are placed.
            m_Grid.Reposition();
        }
    }

    void UpdateBtn()
    {
        // Any value other than 1 counts as not claimed and shows the button.
        bool hasGot = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VietnamReview) == 1;//1为领取 0为未领取
        m_GetBtn.gameObject.SetActive(!hasGot);
        m_HasGot.gameObject.SetActive(hasGot);
    }

    void GetBtnOnClick()
    {
        // The request has no fields; the button changes only when the update event fires.
        CG_StoreReview_Ask ask = new CG_StoreReview_Ask();
        NetworkSystem.Instance.SendMessage(ask);
    }
}
