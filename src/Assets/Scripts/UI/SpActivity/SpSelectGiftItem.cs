/*
 * Drives one gift card in the select-gift list: a fixed header currency item, up to three
 * selectable reward slots, a price, and buttons to choose rewards or buy. Init fills the card from
 * the player's gift record and its config row, decides whether the choose or the buy button shows,
 * and draws the server-side selections. UpdateItemShow takes a fresh selection broadcast by the
 * chooser, redraws the slots and caches it, so a later Init keeps the local choice instead of the
 * server's. Slot and choose clicks open the chooser with the current ids, and buy sends them to
 * the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Games.Item;
using Shark;
using UnityEngine;

public class SpSelectGiftItem : ComponentBase
{
    //头部通用道具
    private UIItemCtrl m_BindMoneyItem;

    //自选道具
    private UIItemCtrl m_RedItem;
    private UIItemCtrl m_OrangeItem;
    private UIItemCtrl m_BlueItem;

    //按钮
    private GameObject m_AlreadyGetBtn;
    private GameObject m_BuyBtn;
    private GameObject m_ChooseItemBtn;

    //根节点 布局用
    private GameObject m_RedItemRoot;
    private GameObject m_OrangeItemRoot;
    private GameObject m_BlueItemRoot;
    private UIGrid m_grid;
    //增益图标
    private GameObject m_redAddIcon;
    private GameObject m_orangeAddIcon;
    private GameObject m_blueAddIcon;

    //遮罩 ——已领取状态时显示
    private GameObject m_mask;

    private UILabel m_price;
    private UILabel m_buyBtnPrice;

    //需要使用的数据缓存
    private List<int> m_cacheAwardIdList = new List<int>();

    //自选奖励ID缓存
    private int m_redSelectItemId = -1;
    private int m_orangeSelectItemId = -1;
    private int m_blueSelectItemId = -1;

    //自选奖励激活状态需要打开
    private bool isRedItemActive = true;
    private bool isOrangeItemActive = true;
    private bool isBlueItemActive = true;

    /// <summary>
    /// Show-type bits from Utils: bitNum is used for the header item and bitNum2 for the three
    /// reward slots.
    /// </summary>
    private int bitNum;
    private int bitNum2;
    /// <summary>
    /// Config row for this card, set in Init. UpdateItemShow and the buttons read its ID, so Init
    /// must run before they do.
    /// </summary>
    Tab_ZiXuanLiBao m_Data;
    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(16000);
        bitNum2 = Utils.GetBitNumOfItemShowTypeList(16001);

        InitInspector();
        // OnEnable is called here directly so the selection listener is registered from Awake.
        OnEnable();
    }

    void InitInspector()
    {
        AttributeList lst = GetAttrList();
        List<GameObject> golst = lst.m_lstGameObj;
        // Game object order in the inspector list is fixed: 0 header item, 1-3 red, orange and
        // blue slots, 4-6 claimed, buy and choose buttons, 7-9 slot roots, 10 grid, 11-13 add
        // icons, 14 mask.
        m_BindMoneyItem = CheckAndAddComp<UIItemCtrl>(golst[0]);
        m_RedItem = CheckAndAddComp<UIItemCtrl>(golst[1]);
        m_OrangeItem = CheckAndAddComp<UIItemCtrl>(golst[2]);
        m_BlueItem = CheckAndAddComp<UIItemCtrl>(golst[3]);
        m_AlreadyGetBtn = golst[4];
        m_BuyBtn = golst[5];
        m_ChooseItemBtn = golst[6];
        m_RedItemRoot = golst[7];
        m_OrangeItemRoot = golst[8];
        m_BlueItemRoot = golst[9];
        m_grid = golst[10].GetComponent<UIGrid>();
        m_redAddIcon = golst[11];
        m_orangeAddIcon = golst[12];
        m_blueAddIcon = golst[13];
        m_mask = golst[14];

        List<UILabel> uiLabelLst = lst.m_lstLabel;
        m_price = uiLabelLst[0];
        m_buyBtnPrice = uiLabelLst[1];

        List<UIButton> uiBtnList = lst.m_lstUIButton;
        // Button 0 buys and button 1 opens the chooser.
        uiBtnList[0].onClick.Add(new EventDelegate(OnBuyBtnClick));
        uiBtnList[1].onClick.Add(new EventDelegate(OnChooseItemBtnClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, List<int>>(EEventType.Event_SpSelectGiftSendInfoToNormalUI, UpdateItemShow);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, List<int>>(EEventType.Event_SpSelectGiftSendInfoToNormalUI, UpdateItemShow);
    }

    //先限定自选道具是3个记住位置不能改变！！！
    void UpdateItemShow(int id, List<int> selectList)
    {
        // The event reaches every card in the list, so each card ignores selections meant for
        // another gift id.
        if (id == m_Data.ID)
        {
            // Everything is reset first, so a slot absent from the new list goes back to empty.
            m_cacheAwardIdList.Clear();
            m_redSelectItemId = -1;
            m_orangeSelectItemId = -1;
            m_blueSelectItemId = -1;
            for (int j = 0; j < selectList.Count; j++)
            {
                // Zero and negative entries are skipped, which leaves their slot empty.
                if (selectList[j] > 0)
                {
                    Tab_ZiXuanLiBaoReward data2 = DataInstance<Tab_ZiXuanLiBaoReward>.Instance.GetDataById(selectList[j]);
                    CItem item = new CItem();
                    item.ItemId = data2.ItemID;
                    item.ItemCount = data2.ItemNum;
                    // The slot is picked from the reward id divided by 100. Example: with
                    // SelectIDList [305, 306, 307], reward 30512 gives 305 and fills red, and
                    // 30601 fills orange; any other value falls through to blue.
                    int ttype = selectList[j] / 100;
                    if (ttype == m_Data.SelectIDList[0])
                    {
                        m_RedItem.ChangeItem(item, bitNum2);
                        UIButton btn = m_RedItem.transform.GetComponent<UIButton>();
                        // Clearing before adding keeps exactly one handler on each slot button,
                        // however often the card is redrawn.
                        btn.onClick.Clear();
                        EventDelegate.Add(btn.onClick, OnRedItemBtnClick);
                        m_redSelectItemId = selectList[j];
                        m_cacheAwardIdList.Add(m_redSelectItemId);
                        m_redAddIcon.SetActive(false);
                    }
                    else if (ttype == m_Data.SelectIDList[1])
                    {
                        m_OrangeItem.ChangeItem(item, bitNum2);
                        UIButton btn = m_OrangeItem.transform.GetComponent<UIButton>();
                        btn.onClick.Clear();
                        EventDelegate.Add(btn.onClick, OnOrangeItemBtnClick);
                        m_orangeSelectItemId = selectList[j];
                        m_cacheAwardIdList.Add(m_orangeSelectItemId);
                        m_orangeAddIcon.SetActive(false);
                    }
                    else
                    {
                        m_BlueItem.ChangeItem(item, bitNum2);
                        UIButton btn = m_BlueItem.transform.GetComponent<UIButton>();
                        btn.onClick.Clear();
                        EventDelegate.Add(btn.onClick, OnBlueItemBtnClick);
                        m_blueSelectItemId = selectList[j];
                        m_cacheAwardIdList.Add(m_blueSelectItemId);
                        m_blueAddIcon.SetActive(false);
                    }
                }
            }

            // Empty slots show no item and the add icon, but keep a click handler so tapping them
            // opens the chooser for that slot.
            if (m_redSelectItemId < 0)
            {
                m_RedItem.ChangeItem(null,bitNum2);
                UIButton btn = m_RedItem.transform.GetComponent<UIButton>();
                btn.onClick.Clear();
                //监听给加上而已
                EventDelegate.Add(btn.onClick, OnRedItemBtnClick);

                m_redAddIcon.SetActive(true);
            }

            if (m_orangeSelectItemId < 0)
            {
                m_OrangeItem.ChangeItem(null, bitNum2);
                UIButton btn = m_OrangeItem.transform.GetComponent<UIButton>();
                btn.onClick.Clear();
                //监听给加上而已
                EventDelegate.Add(btn.onClick, OnOrangeItemBtnClick);

                m_orangeAddIcon.SetActive(true);
            }

            if (m_blueSelectItemId < 0)
            {
                m_BlueItem.ChangeItem(null, bitNum2);
                UIButton btn = m_BlueItem.transform.GetComponent<UIButton>();
                btn.onClick.Clear();
                //监听给加上而已
                EventDelegate.Add(btn.onClick, OnBlueItemBtnClick);

                m_blueAddIcon.SetActive(true);
            }

            // Items were shown or hidden, so the grid lays them out again.
            m_grid.Reposition();

            //激活购买按钮
            if (!m_AlreadyGetBtn.activeSelf)
            {
                // Buy appears only when every configured slot holds a positive id; unconfigured
                // slots are ignored. Example: with red and orange configured and only red chosen,
                // Choose stays visible.
                if (!isRedItemActive || (isRedItemActive && m_redSelectItemId > 0))
                {
                    if (!isOrangeItemActive || (isOrangeItemActive && m_orangeSelectItemId > 0))
                    {
                        if (!isBlueItemActive || (isBlueItemActive && m_blueSelectItemId > 0))
                        {
                            m_BuyBtn.SetActive(true);
                            m_ChooseItemBtn.SetActive(false);
                            return;
                        }
                    }
                }
                m_BuyBtn.SetActive(false);
                m_ChooseItemBtn.SetActive(true);
            }
        }
    }
    public void Init(ZiXuanLiBao data)
    {
        // If the gift id has no config row, the card is left untouched.
        m_Data = DataInstance<Tab_ZiXuanLiBao>.Instance.GetDataById(data.id);
        if (m_Data != null)
        {
            CItem bindMoneyItem = new CItem();
            bindMoneyItem.ItemId = 150000009;
            // The header always shows the same currency item, with the row's ItemYuanBaoNum as its
            // count.
            bindMoneyItem.ItemCount = m_Data.ItemYuanBaoNum;

            m_BindMoneyItem.ChangeItem(bindMoneyItem, bitNum);
            m_BindMoneyItem.SetBtnOnClickNoneBtnAndNoneGetPath();

            Tab_RMB vipInfo = DataInstance<Tab_RMB>.Instance.GetDataById(m_Data.RMBID);
            // Both price labels share the text built from the Tab_RMB row for the gift's RMBID.
            m_price.text = "₩" + vipInfo.Price.ToString();
            m_buyBtnPrice.text = m_price.text;
            //status == 0 未领取 1 已领取
            if (data.status == 0)
            {
                m_AlreadyGetBtn.SetActive(false);
                m_mask.SetActive(false);

                // Counts configured slots among the first three SelectIDList entries and positive
                // selected ids, and shows Buy only when the two counts are equal. Example:
                // SelectIDList starting [305, 306, 0] gives 2, and rewardIdSelect [30512, 0] gives
                // 1, so Choose shows.
                int canSelectItemNum = 0;
                int startSignNum = 0;
                for (int i = 0; i < 3; i++)
                {
                    if (m_Data.SelectIDList[i] > 0)
                    {
                        canSelectItemNum++;
                    }
                }

                for (int i = 0; i < data.rewardIdSelect.Count; i++)
                {
                    if (data.rewardIdSelect[i] > 0)
                    {
                        startSignNum += 1;
                    }
                }

                m_BuyBtn.SetActive((startSignNum == canSelectItemNum));
                m_ChooseItemBtn.SetActive(!(startSignNum == canSelectItemNum));
            }
            else
            {
                // Any status other than 0 is treated as claimed: mask and claimed button on, both
                // action buttons off.
                m_AlreadyGetBtn.SetActive(true);
                m_mask.SetActive(true);

                m_BuyBtn.SetActive(false);
                m_ChooseItemBtn.SetActive(false);
            }

            //自选道具
            isRedItemActive = m_Data.SelectIDList[0] > 0;
            isOrangeItemActive = m_Data.SelectIDList[1] > 0;
            isBlueItemActive = m_Data.SelectIDList[2] > 0;
            m_RedItemRoot.SetActive(isRedItemActive);
            m_OrangeItemRoot.SetActive(isOrangeItemActive);
            m_BlueItemRoot.SetActive(isBlueItemActive);

            //如果已经领取了就必须发送store过来的道具
            if (data.status == 1 || (data.status == 0 && (m_cacheAwardIdList == null || m_cacheAwardIdList.Count <= 0)))
            {
                // Uses the same slot mapping as UpdateItemShow, but ids are not added to the
                // cache.
                for (int i = 0; i < data.rewardIdSelect.Count; i++)
                {
                    if (data.rewardIdSelect[i] > 0)
                    {
                        Tab_ZiXuanLiBaoReward data2 = DataInstance<Tab_ZiXuanLiBaoReward>.Instance.GetDataById(data.rewardIdSelect[i]);
                        CItem item = new CItem();
                        item.ItemId = data2.ItemID;
                        item.ItemCount = data2.ItemNum;
                        int ttype = data.rewardIdSelect[i] / 100;
                        if (ttype == m_Data.SelectIDList[0])
                        {
                            m_RedItem.ChangeItem(item, bitNum2);
                            UIButton btn = m_RedItem.transform.GetComponent<UIButton>();
                            btn.onClick.Clear();
                            EventDelegate.Add(btn.onClick, OnRedItemBtnClick);
                            m_redSelectItemId = data.rewardIdSelect[i];
                            m_redAddIcon.SetActive(false);
                        }
                        else if (ttype == m_Data.SelectIDList[1])
                        {
                            m_OrangeItem.ChangeItem(item, bitNum2);
                            UIButton btn = m_OrangeItem.transform.GetComponent<UIButton>();
                            btn.onClick.Clear();
                            EventDelegate.Add(btn.onClick, OnOrangeItemBtnClick);
                            m_orangeSelectItemId = data.rewardIdSelect[i];
                            m_orangeAddIcon.SetActive(false);
                        }
                        else
                        {
                            m_BlueItem.ChangeItem(item, bitNum2);
                            UIButton btn = m_BlueItem.transform.GetComponent<UIButton>();
                            btn.onClick.Clear();
                            EventDelegate.Add(btn.onClick, OnBlueItemBtnClick);
                            m_blueSelectItemId = data.rewardIdSelect[i];
                            m_blueAddIcon.SetActive(false);
                        }
                    }
                }

                // Any slot still unset gets an empty, clickable placeholder.
                if (m_redSelectItemId < 0)
                {
                    //这里不激活只是加个空位
                    m_RedItem.ChangeItem(null, bitNum2);
                    UIButton btn = m_RedItem.transform.GetComponent<UIButton>();
                    btn.onClick.Clear();
                    EventDelegate.Add(btn.onClick, OnRedItemBtnClick);
                    m_redAddIcon.SetActive(true);
                }

                if (m_orangeSelectItemId < 0)
                {
                    //这里不激活只是加个空位
                    m_OrangeItem.ChangeItem(null,bitNum2);
                    UIButton btn = m_OrangeItem.transform.GetComponent<UIButton>();
                    btn.onClick.Clear();
                    EventDelegate.Add(btn.onClick, OnOrangeItemBtnClick);
                    m_orangeAddIcon.SetActive(true);
                }

                if (m_blueSelectItemId < 0)
                {
                    //这里不激活只是加个空位
                    m_BlueItem.ChangeItem(null,bitNum2);
                    UIButton btn = m_BlueItem.transform.GetComponent<UIButton>();
                    btn.onClick.Clear();
                    EventDelegate.Add(btn.onClick, OnBlueItemBtnClick);
                    m_blueAddIcon.SetActive(true);
                }
            }

            m_grid.Reposition();
        }
    }
    void OnBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        //先假设发送的ID列表是正确的，说明这些ID传过来（大于0）的就是正确的，有发送
        CG_ZiXuanLiBaoConfirm_Ask msg = new CG_ZiXuanLiBaoConfirm_Ask();
        msg.id = m_Data.ID;
        List<int> awardList = new List<int>();
        if (m_redSelectItemId > 0)
        {
            awardList.Add(m_redSelectItemId);
        }
        if (m_orangeSelectItemId > 0)
        {
            awardList.Add(m_orangeSelectItemId);
        }
        if (m_blueSelectItemId > 0)
        {
            awardList.Add(m_blueSelectItemId);
        }
        msg.rewardIdSelect = awardList;
        NetworkSystem.Instance.SendMessage(msg);
    }

    void OnChooseItemBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Collects the same ids as buy, before the window opens.
        List<int> rewardIdSelectList = new List<int>();
        if (m_redSelectItemId > 0)
        {
            rewardIdSelectList.Add(m_redSelectItemId);
        }
        if (m_orangeSelectItemId > 0)
        {
            rewardIdSelectList.Add(m_orangeSelectItemId);
        }
        if (m_blueSelectItemId > 0)
        {
            rewardIdSelectList.Add(m_blueSelectItemId);
        }
        // The event is fired from the ShowUI callback rather than right away, so it is sent only
        // once ShowUI reports back. It carries the gift id and the current selection.
        UIManager.ShowUI(862, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SpSelectGiftSendInfoToTipUI, m_Data.ID,rewardIdSelectList);
        });
    }

    void OnRedItemBtnClick()
    {
        // Slot index 0, 1 or 2 is stored in shared player data before opening the chooser, so it
        // is already set when the chooser event fires.
        GameManager.gameManager.PlayerDataPool.CurSpSelectGiftIndex = 0;

        OnChooseItemBtnClick();
    }

    void OnOrangeItemBtnClick()
    {
        GameManager.gameManager.PlayerDataPool.CurSpSelectGiftIndex = 1;

        OnChooseItemBtnClick();
    }

    void OnBlueItemBtnClick()
    {
        GameManager.gameManager.PlayerDataPool.CurSpSelectGiftIndex = 2;

        OnChooseItemBtnClick();
    }
}
