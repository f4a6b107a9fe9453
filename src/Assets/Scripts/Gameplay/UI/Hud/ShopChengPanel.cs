/*
 * Shows a shop's goods in a two-column grid, lets the player pick one, set a quantity, and sends
 * buy and refresh requests to the server. Awake binds widgets from the attribute list, builds one
 * left tab per valid shop type of shop class 1, and registers the event handlers. A tab click
 * sends CG_RequestShopGoods, and the server's goods list comes back through Event_ShopCheng into
 * InitShopInfo, which rebuilds the grid and selects a first item. ExeOnClickShopItem fills the
 * selection state (mBuyItemId, LimitCountNum, PayItemNum, OnePayGold, BuyItemMoneyType). The plus
 * and minus buttons, the keypad handlers, the money labels and SendBuyMsg all read and change that
 * same state. Purchase results from Event_ShopBuy write the new stock back into the cached list,
 * the grid badges and the right-hand panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using System.Text;
using Games.Hu;
using Games.GlobeDefine;

/// <summary>
/// 商城交易面板
/// </summary>
public class ShopChengPanel : ComponentBase
{
    //物品列表
    private List<ShopGoodsInfo> mListShopInfo = new List<ShopGoodsInfo>();

    // 左边的货币类型
    private int BuyItemMoneyType = -1;


    // 左边购买输入框控制
    private int LimitCountNum = -2;
    /// <summary>
    /// GoodsId of the item shown on the right, or -1 after a list reload, so the next click counts
    /// as a new selection and not as a quantity increase.
    /// </summary>
    private int lastOpenClickItemId = -1;
    /// <summary>
    /// Target for opening the shop on a given item; it is compared with the ItemId label of each
    /// grid entry, not with the GoodsId in the entry's name.
    /// </summary>
    private int ExItemId = -1;


    //-----------------
    int mShopId = -1;
    /// <summary>
    /// Shop type ids in tab order: entry i belongs to the tab named i, so OnClickBtn can turn a tab
    /// index into the shop id it requests.
    /// </summary>
    List<int> ShopClassList = new List<int>();

    /// <summary>
    /// Stock counts at or above this value get no day or week badge, and counts above it are capped
    /// only by BuyLimitOnce during keypad entry, so very large stock behaves like unlimited stock.
    /// </summary>
    private const int ShopCountLimit = 900000;

    string mLabelRedColor;                                  //红色的tips对应的RGBA
    string mLabelNorClolor;                                 //绿色的tips对应的RGBA
    /*
     * 以下是从UIManager里面找来的控件名字对应的全局变量
     * */
    UIAtlas[] m_Atlas;
    /*对应场景中的控件UIMall+drag(mouse)*/
    GameObject m_ShopNoneLabel;
    /// <summary>
    /// Container of the left tabs; each tab is a copy of m_LeftTabInfo, made or reused by position.
    /// </summary>
    GameObject m_LeftTabList;
    /// <summary>
    /// Template for a left tab; it must have ActivityBtn and InactiveBtn children, each with a
    /// Label child.
    /// </summary>
    GameObject m_LeftTabInfo;

    /// <summary>
    /// Each child is named after its GoodsId, and SetRedPoint, ShowBoughtItem and
    /// ExeOnClickShopItem parse or look up entries by that name.
    /// </summary>
    GameObject m_GridCheng;                     //左边所有商品的集合体
    /// <summary>
    /// Its parent carries the UIScrollView, UIPanel and SpringPanel target used to reset and move
    /// the list.
    /// </summary>
    Transform m_GridChengTr;                    //左边所有商品的集合体  的Transform
    GameObject m_ShopItem;                      //左边某个商品的预设
    GameObject m_ItemList;                      //商品列表这个父结点

    /*对应场景中的控件IteminformationPanel-UIItemCtrl*/
    GameObject m_Item;                       //右边所有控件的父结点
    GameObject m_PriceChange;                //右边相当于打折的那块

    /*对应场景中的控件IteminformationPanel-UIItemCtrl-BackgroundMoney*/
    GameObject m_RightItemDescribe;          //右边的描述文本框

    /*对应场景中的控件IteminformationPanel-UIItemCtrl-BackgroundMoneyNum*/
    GameObject m_Money;                      //玩家自定义下手里的货币数量

    //输入键盘
    GameObject m_BuyKeyBoard;
    /// <summary>
    /// Template copied once into m_BuyKeyBoard the first time the quantity field is tapped.
    /// </summary>
    GameObject m_BuyKeyBoardPref;
    /// <summary>
    /// The keypad copy made from m_BuyKeyBoardPref; after the first tap it is shown and hidden, not
    /// made again.
    /// </summary>
    GameObject mbuyKeyBoard;
    /// <summary>
    /// Holds the LabelNum label that BuyKeyBoardBack reads to find the current quantity.
    /// </summary>
    GameObject m_BuyInputNum;

    /*对应场景中的控件IteminformationPanel-UIItemCtrl-LimitCount*/
    UILabel limitCount;
    /// <summary>
    /// Shows remaining stock against the table's LimitValue, for example 3/5.
    /// </summary>
    UILabel leftBuyCount;
    /*对应场景中的控件IteminformationPanel-UIItemCtrl-UIItemDisplayRoot*/
    Transform m_ShopItemDisplayRoot;
    /// <summary>
    /// UIItemCtrl on a copy of m_CItemSquareSmall made in Awake; every selection swaps the item it
    /// shows.
    /// </summary>
    UIItemCtrl shopItemDisplay;
    /// <summary>
    /// Item name on the right, tinted by the item's quality.
    /// </summary>
    UILabel m_ShopItemDisplayNameLab;

    /*对应场景中的控件IteminformationPanel-UIItemCtrl-BackgroundMoney-BackgroundMoneyNum*/
    UILabel m_InputMoneyNum;                //购买数额
    /// <summary>
    /// Shows the total price, red when the held balance of the chosen currency is too small.
    /// </summary>
    UILabel m_NeedMoneyNum;                 //需要货币数额
    UILabel m_HaveMoneyNum;                 //携带货币总数量
    UISprite m_HaveMoneyIcon;               //携带货币图标
    UISprite m_NeedMoneyIcon;               //需要货币图标

    /*对应场景中的控件IteminformationPanel-UIItemCtrl-IconMoneyChange*/
    UILabel m_MoneyLastPrice;               //原来的价格
    /// <summary>
    /// Integer result of Price * Discount / 10, e.g. Price 95 with Discount 8 gives 760 / 10 = 76.
    /// </summary>
    UILabel m_MoneyNowPrice;                //现在的价格
    /// <summary>
    /// Discount in tenths: 10 means full price, and any other value shows the price-change block.
    /// </summary>
    UILabel m_MoneyDiscount;                //折扣率  x10 就可以得到百分数
    UISprite m_PriceMoneyIcon;              //花费货币图标

    /// <summary>
    /// Unit price after discount, set on each new selection by the same integer division as the
    /// grid labels, so fractions are dropped.
    /// </summary>
    int OnePayGold;
    /// <summary>
    /// Quantity to buy: 1 on a new selection with stock, 0 when sold out, then moved by plus, minus
    /// and the keypad within the stock and per-purchase caps.
    /// </summary>
    int PayItemNum;
    /// <summary>
    /// GoodsId of the selected entry, parsed from its name; it keys Tab_ShopItem lookups, the
    /// cached list search and the buy request.
    /// </summary>
    int mBuyItemId;
    /// <summary>
    /// Held minus needed money for gold or yinpiao shortages; it is negative whenever it is set,
    /// because it is only set when the balance is short.
    /// </summary>
    long lostMoney;

    /// <summary>
    /// Entry just clicked; it gets the hover highlight.
    /// </summary>
    GameObject curOpenClickItem;
    /// <summary>
    /// Entry that held the highlight before, so ChangeClickedShopItemHoverState can switch it off.
    /// </summary>
    GameObject lastOpenClickItem;
    bool OpenType1Click;
    /// <summary>
    /// Gate for plus, minus, keypad and buy: they do nothing until an item has been selected.
    /// </summary>
    bool HaveClickedBuyItem;
    /// <summary>
    /// False only when the selected item's stock is exactly 0; -1 (unlimited) counts as enough.
    /// </summary>
    bool HaveEnoughItemToBuy;

    /// <summary>
    /// Money source read for every balance check and label; it is cached once in Awake from the
    /// player data pool.
    /// </summary>
    PlayerData.MONEY m_money;
    long m_bindMoney;             //绑定金币
    long m_UnbindMoney;           //非绑定金币
    int m_yuanbaoMoney;           //元宝
    int m_vitalityMoney;          //点券
    Tab_ShopType shoptype;

    /// <summary>
    /// Set by the external open-shop and open-on-item events; the next InitShopInfo then looks for
    /// ExItemId, and Delay skips its default tab.
    /// </summary>
    bool ExHaveStart;
    GameObject m_ShopRefresh;               //刷新显示
    GameObject mLastClickedKeyNum;

    /// <summary>
    /// Digits typed so far on the keypad; null means the next digit starts a new number, and
    /// submitting clears it.
    /// </summary>
    string mbuyNumInput;                     //输入的数字
    /// <summary>
    /// Tab_ShopClass row with id 1; its TypeIDList decides which tabs exist.
    /// </summary>
    Tab_ShopClass vTabShopClass;

    //商城id的模
    const int SHOP_TYPE_MOD = 1000000;

    /// <summary>
    /// Template for the right-hand item display, copied in Awake under m_ShopItemDisplayRoot.
    /// </summary>
    GameObject m_CItemSquareSmall;
    /// <summary>
    /// Empty node made once, passed with the grid to NGUITools.HideChildren and GetChild when goods
    /// entries are hidden and reused.
    /// </summary>
    GameObject itemRoot01;

    /// <summary>
    /// Red point on the shop tab, shown from CheckShangChengTab.
    /// </summary>
    GameObject m_LimitRedPoint;
    /// <summary>
    /// Red point on the buy button for the selected item.
    /// </summary>
    GameObject m_BuyBtnRedPoint;

    /// <summary>
    /// Item-show bit values passed to UIItemCtrl.ChangeItem: the two Pref values are for grid
    /// thumbnails and the two Display values for the right panel, each with a diamond variant.
    /// </summary>
    int m_ShopPrefDetailCItemBitNum;
    int m_ShopDisplayCItemBitNum;
    int m_ShopPrefDetailDiamondCItemBitNum;
    int m_ShopDisplayDiamondCItemBitNum;

    /// <summary>
    /// Day, hour and minute unit texts, added to the weekly refresh countdown in SetRefreshBtn.
    /// </summary>
    string m_Tian;

    string m_Shi;
    string m_Fen;
    /// <summary>
    /// Label texts for daily and weekly purchase limits, chosen by the shop item's RefType.
    /// </summary>
    string m_DayBuy;
    string m_WeedkBuy;
    /*
     * 以下的代码是自定义的
     * */
    public override void Awake()
    {
        // Must run first, because the lines below use m_ShopItemDisplayRoot and
        // m_CItemSquareSmall, which InitInspector sets.
        InitInspector();
        m_Tian = Utils.Day;
        m_Shi = Utils.Hour2;
        m_Fen = Utils.Minute2;
        m_DayBuy = StrDictionary.GetClientDictionaryString(2020014);
        m_WeedkBuy = StrDictionary.GetClientDictionaryString(2020006);

        // Four table-driven show settings, fetched once so each grid rebuild and selection reuses
        // them.
        m_ShopPrefDetailCItemBitNum = Utils.GetBitNumOfItemShowTypeList(2601);
        m_ShopDisplayCItemBitNum = Utils.GetBitNumOfItemShowTypeList(2602);
        m_ShopPrefDetailDiamondCItemBitNum = Utils.GetBitNumOfItemShowTypeList(2603);
        m_ShopDisplayDiamondCItemBitNum = Utils.GetBitNumOfItemShowTypeList(2604);

        // The node is made only once, so the hide-and-reuse calls keep working on the same object.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }


        // Builds the single right-hand item display that every selection reuses through
        // ChangeItem.
        GameObject go = NGUITools.AddChild(m_ShopItemDisplayRoot.gameObject, m_CItemSquareSmall);
        go.SetActive(true);
        shopItemDisplay = CheckAndAddComp<UIItemCtrl>(go);


        // Stores the shared money object that all balance reads go through.
        m_money = GameManager.gameManager.PlayerDataPool.Money;

        // Builds the tabs before the handlers are registered, so a goods list or tab event finds
        // ShopClassList filled.
        InitPanel();
        // Registers the panel's event handlers once widgets and tabs exist.
        OnEnable();
    }

    public override void OnEnable()
    {
        // The goods list for the requested shop arrives here after OnClickBtn sends its request.
        CEventManager.Instance.RegisterEvent<List<ShopGoodsInfo>>(EEventType.Event_ShopCheng, InitShopInfo);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ExShopBuy, OnExShopBuy);
        // Buy result: success flag, result code, GoodsId and the new remaining stock.
        CEventManager.Instance.RegisterEvent<bool, int, int, int>(EEventType.Event_ShopBuy, ShowBoughtItem);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShopRefresh, ShowRefreshResult);
        // Money-change notice carrying a currency type; only the currency of the selected item
        // updates the labels.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChangeTabToShopMoney, SetBuyMoneyLabelByType);

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ExShopOpen, OnExShopOpen);
        // The keypad events are shared, so each handler drops calls whose EKeyBoardType is not
        // Type_Shop.
        CEventManager.Instance.RegisterEvent<int, EKeyBoardType>(EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
        CEventManager.Instance.RegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
        CEventManager.Instance.RegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);

        // 活动引导
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShopTypeBtnList, Init);

        // Red point refresh with no payload.
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShopRedPoint, SetRedPoint);
    }

    public override void OnDisable()
    {
        // Mirrors each registration in OnEnable with the same type arguments and handler, so none
        // of them keeps firing on a disabled panel; both lists must change together.
        CEventManager.Instance.UnRegisterEvent<List<ShopGoodsInfo>>(EEventType.Event_ShopCheng, InitShopInfo);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ExShopBuy, OnExShopBuy);
        CEventManager.Instance.UnRegisterEvent<bool, int, int, int>(EEventType.Event_ShopBuy, ShowBoughtItem);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShopRefresh, ShowRefreshResult);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChangeTabToShopMoney, SetBuyMoneyLabelByType);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ExShopOpen, OnExShopOpen);
        CEventManager.Instance.UnRegisterEvent<int, EKeyBoardType>(EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
        CEventManager.Instance.UnRegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
        CEventManager.Instance.UnRegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShopTypeBtnList, Init);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShopRedPoint, SetRedPoint);
    }

    public override void OnDestroy()
    {
        // Runs the same unregistration when the object is destroyed.
        OnDisable();
    }

    /*
     * 初始化调用
     * */
    void InitInspector()
    {
        /*初始化场景的控件*/
        //先取出UIMall控件内容
        AttributeList mList = GetAttrList();
        //取出UIAtles的内容
        m_Atlas = new UIAtlas[] { mList.m_lstGameObj[0].GetComponent<UIAtlas>(), mList.m_lstGameObj[1].GetComponent<UIAtlas>() };
        // Indices into m_lstGameObj follow the order set in the prefab's attribute list, so
        // reordering that list breaks these lookups.
        m_ShopNoneLabel = mList.m_lstGameObj[2];
        m_LeftTabList = mList.m_lstGameObj[3];
        m_LeftTabInfo = mList.m_lstGameObj[4];


        // The goods grid, its transform and the prefab for one goods entry.
        m_GridCheng = mList.m_lstGameObj[7];
        m_GridChengTr = m_GridCheng.transform;
        m_ShopItem = mList.m_lstGameObj[8];
        m_Item = mList.m_lstGameObj[9];
        m_PriceChange = mList.m_lstGameObj[10];

        m_Money = mList.m_lstGameObj[12];
        //input相关
        m_BuyKeyBoard = mList.m_lstGameObj[13];
        m_BuyKeyBoardPref = mList.m_lstGameObj[14];
        m_BuyInputNum = mList.m_lstGameObj[15];

        limitCount = mList.m_lstGameObj[16].GetComponent<UILabel>();
        leftBuyCount = mList.m_lstGameObj[17].GetComponent<UILabel>();
        m_ShopItemDisplayRoot = mList.m_lstGameObj[18].transform;
        m_ItemList = mList.m_lstGameObj[19];
        m_ShopItemDisplayNameLab = mList.m_lstGameObj[20].GetComponent<UILabel>();
        m_ShopRefresh = mList.m_lstGameObj[21];
        m_CItemSquareSmall = mList.m_lstGameObj[22];

        // Hold-to-repeat triggers on the plus and minus objects call the same handlers as the plus
        // and minus button clicks below.
        RepeatPressEventTrigger trigger23 = CheckAndAddComp<RepeatPressEventTrigger>(mList.m_lstGameObj[23]);
        trigger23.onPress.AddListener(OnclickPlusButton);
        RepeatPressEventTrigger trigger24 = CheckAndAddComp<RepeatPressEventTrigger>(mList.m_lstGameObj[24]);
        trigger24.onPress.AddListener(OnClickMinusButton);


        // Red point objects; SetRedPoint checks m_LimitRedPoint for null, while SetBuyBtnRedPoint
        // uses m_BuyBtnRedPoint directly.
        m_LimitRedPoint = mList.m_lstGameObj[25];
        m_BuyBtnRedPoint = mList.m_lstGameObj[26];
        
        //几个按键响应
        //左边商品顶部的刷新
        mList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickRefreshBtn));

        //中间 打开购买数量的输入键盘
        mList.m_lstUIButton[5].onClick.Add(new EventDelegate(this.BuyNumInputButton, mList.m_lstUIButton[0].gameObject));
        //中间 增加购买按钮的购买数量
        mList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnclickPlusButton));
        //中间 减少购买按钮的购买数量
        mList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnClickMinusButton));
        //购买按钮
        mList.m_lstUIButton[8].onClick.Add(new EventDelegate(OnClickBuyButton));

        /*初始化购物面板的控件*/
        //相比直接从gameObject里面Find找控件返回GameObject,这里返回的是UILabel控件
        m_RightItemDescribe = m_Item.transform.Find("Describe/LabelDescribe").gameObject;

        // Labels and icons are found by fixed child paths under the money and price-change roots,
        // so renaming those children breaks these lines.
        m_InputMoneyNum = m_Money.transform.Find("Amount/UIInput/LabelNum").GetComponent<UILabel>();
        m_NeedMoneyNum = m_Money.transform.Find("NeedGold/GoldNumTxt").GetComponent<UILabel>();
        m_HaveMoneyNum = m_Money.transform.Find("HaveGold/GoldNumTxt").GetComponent<UILabel>();

        m_HaveMoneyIcon = m_Money.transform.Find("HaveGold/GoldIcon").GetComponent<UISprite>();
        m_NeedMoneyIcon = m_Money.transform.Find("NeedGold/GoldIcon").GetComponent<UISprite>();
        m_MoneyLastPrice = m_PriceChange.transform.Find("LastMoney/GoldNumTxt").GetComponent<UILabel>();
        m_MoneyNowPrice = m_PriceChange.transform.Find("NowMoney/GoldNumTxt").GetComponent<UILabel>();
        m_MoneyDiscount = m_PriceChange.transform.Find("Discount/Label").GetComponent<UILabel>();
        m_PriceMoneyIcon = m_PriceChange.transform.Find("GoldIcon").GetComponent<UISprite>();
    }

    /// <summary>
    /// Only shop type 0 starts the delayed default-tab choice; other values are ignored.
    /// </summary>
    private void Init(int shopType)
    {
        if (shopType == 0)
        {
            AddAndProcessCoroutine(Delay());
        }
    }

    /// <summary>
    /// Waits to the end of the frame, then opens a default tab only if no external open is pending
    /// and no goods list has arrived. The cached UI value is read and removed so it is used once:
    /// -99 selects tab index 1 and any other value selects tab index 0.
    /// </summary>
    private System.Collections.IEnumerator Delay()
    {
        yield return new WaitForEndOfFrame();
        if (!ExHaveStart && mListShopInfo.Count == 0)
        {
            int _openType = UIManager.GetCacheUIInfo();

            UIManager.RemoveCacheUIInfo();
            if (_openType == -99)
            {
                OnClickShopGemBtn();
                yield break;
            }
            else
            {
                OnClickLimitBuyBtn();
                yield break;
            }
        }
    }

    //初始化面板
    void InitPanel()
    {
        //一号商城  对应的type
        vTabShopClass = DataInstance<Tab_ShopClass>.Instance.GetDataById(1);
        // Without the class row no tabs are built, and tab clicks have nothing to map to.
        if (vTabShopClass == null)
        {
            Debug.LogError("shopclass error");
            return;
        }

        InitLeftTabList();
    }

    void InitLeftTabList()
    {
        if (vTabShopClass == null) { return; }

        // Counts the tabs actually made; types with a negative id or no Tab_ShopType row are
        // skipped, so tab indices can differ from TypeIDList positions, and ShopClassList keeps
        // them matched.
        int nIndex = 0;
        for (int i = 0; i < vTabShopClass.TypeIDList.Count; i++)
        {
            int nShopTypeID = vTabShopClass.TypeIDList[i];

            if (nShopTypeID >= 0)
            {
                Debug.LogError("shop type id is   " + nShopTypeID);

                Tab_ShopType vShopTypeInfo = DataInstance<Tab_ShopType>.Instance.GetDataById(nShopTypeID);
                if (vShopTypeInfo != null)
                {
                    // Reuses or makes the tab at position nIndex under the tab list, using
                    // m_LeftTabInfo as the template.
                    GameObject LeftTab = UITool.GetOrCreateGo(nIndex, m_LeftTabList.transform, m_LeftTabInfo);
                    // The name is the tab index, which OnLeftTabClickBtn parses back from the
                    // clicked button's parent.
                    LeftTab.name = nIndex.ToString();

                    //左边的按键签
                    LeftTab.transform.Find("ActivityBtn/Label").GetComponent<UILabel>().text = vShopTypeInfo.Name;
                    LeftTab.transform.Find("InactiveBtn/Label").GetComponent<UILabel>().text = vShopTypeInfo.Name;

                    //左边按键的响应
                    var inActive = LeftTab.transform.Find("InactiveBtn");
                    if (inActive != null)
                    {
                        // Only the inactive button takes clicks; the active one is shown for the
                        // selected tab and needs no handler.
                        UIEventListener.Get(inActive.gameObject).onClick = OnLeftTabClickBtn;
                    }

                    ShopClassList.Add(nShopTypeID);

                    nIndex++;
                }
            }

        }

        // Deactivates leftover tab children from position nIndex on, then lays the grid out again.
        UITool.SetChildActiveFalse(nIndex, m_LeftTabList.transform);
        m_LeftTabList.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// shopType here is a tab index, not a shop type id: child i shows its active button only when
    /// i equals it.
    /// </summary>
    void UpdateLleftTabState(int shopType)
    {
        for (int i = 0; i < m_LeftTabList.transform.childCount; ++i)
        {
            Transform cur = m_LeftTabList.transform.GetChild(i);
            if (cur != null)
            {
                cur.Find("ActivityBtn").gameObject.SetActive(shopType == i);
                cur.Find("InactiveBtn").gameObject.SetActive(shopType != i);
            }
        }
    }


    void IsShowShopNoneLabel(bool isShow)
    {
        if (m_ShopNoneLabel != null)
        {
            m_ShopNoneLabel.SetActive(isShow);
        }
    }

    /*
     * 首次加载数据
     */
    void InitShopInfo(List<ShopGoodsInfo> itemList)
    {
        // A goods list that arrives while the panel is inactive is dropped, and the list and grid
        // keep their old contents.
        if (!gameObject.activeSelf)
        {
            return;
        }

        //商品列表 点击商品项第一个
        //显示出某一类的商品数据
        SetShopTypeStartState(itemList);

        // Goods whose VipVisible is above the player's VIP level get no grid entry but stay in
        // mListShopInfo.
        for (int i = 0; i < itemList.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.VipLvl >= itemList[i].VipVisible)
            {
                if (itemList[i].DiscountSpecified == false)  //未指定折扣时按十折处理
                {
                    itemList[i].Discount = 10;
                }

                //加入一个商品预设
                GameObject PreFab = AddShopItemPref(itemList[i]);
                //左边所有商品的 显示
                SetShopItemSoldOutSymble(PreFab, itemList[i].Count, itemList[i].GoodsId);
                //商品预设的详细信息描述
                SetShopItemPrefDetails(PreFab, itemList[i]);
            }
        }

        // Lays out the rebuilt grid and puts the scroll view, panel clip and spring target back at
        // the top.
        m_GridCheng.GetComponent<UIGrid>().Reposition();
        SpringPanel.Begin(m_GridChengTr.parent.gameObject, Vector3.zero, 10000);
        m_GridChengTr.parent.GetComponent<UIScrollView>().transform.localPosition = Vector3.zero;
        m_GridChengTr.parent.GetComponent<UIPanel>().clipOffset = new Vector3(0, 0, 0);

        // Refreshes the refresh area, selects an item, updates red points and shows the list that
        // OnClickBtn hid while the request was pending.
        SetRefreshBtn();
        SetExBuyShopItemClick();

        SetRedPoint();

        m_ItemList.SetActive(true);
    }

    /*
     * 大类changeid清零，清空购买key盘
     * */
    void SetShopTypeStartState(List<ShopGoodsInfo> itemList)
    {
        // Clears the selection so the first click after a reload is a new selection and not a
        // quantity step.
        HaveClickedBuyItem = false;
        lastOpenClickItemId = -1;


        if (mListShopInfo.Count != 0)
        {
            mListShopInfo.Clear();
        }

        // Keeps the whole received list, including VIP-hidden goods, for lookups by GoodsId.
        mListShopInfo.AddRange(itemList);

        // Hides the old entries so AddShopItemPref can reuse them instead of making new ones.
        if (m_GridChengTr.childCount != 0)
        {
            NGUITools.HideChildren(m_GridCheng, itemRoot01);
        }

    }

    /*
     * 加载商品预设
     * 返回一个Go预设
     */
    GameObject AddShopItemPref(ShopGoodsInfo shopGoodsInfo)
    {
        // Takes a hidden entry back or makes one from m_ShopItem; the entry gets two ids: its name
        // is the GoodsId and the ItemId child label holds the item id.
        GameObject item = NGUITools.GetChild(m_GridCheng, itemRoot01, m_ShopItem);
        item.name = shopGoodsInfo.GoodsId.ToString();
        item.transform.Find("ItemId").GetComponent<UILabel>().text = shopGoodsInfo.ItemId.ToString();
        return item;
    }

    /// <summary>
    /// Count -1 shows no badge; 0 or less shows SoldOut; from 1 up to ShopCountLimit - 1 shows
    /// DayLimitBuy when RefType is 1 and WeekLimitBuy otherwise; larger counts show none. E.g.
    /// count 3 with RefType 1 shows the day badge.
    /// </summary>
    void SetShopItemSoldOutSymble(GameObject pref, int mLimitCount, int nShopItemId)
    {
        GameObject SoldOutSymbol = pref.transform.Find("SoldOut").gameObject;
        GameObject WeekOutSymbol = pref.transform.Find("WeekLimitBuy").gameObject;
        GameObject DayOutSymbol = pref.transform.Find("DayLimitBuy").gameObject;
        SoldOutSymbol.SetActive(false);
        WeekOutSymbol.SetActive(false);
        DayOutSymbol.SetActive(false);
        // The badges are switched off first, so a missing shop item row leaves the entry with no
        // badge.
        Tab_ShopItem vItemInfo = DataInstance<Tab_ShopItem>.Instance.GetDataById(nShopItemId);

        if (vItemInfo == null)
        {
            return;
        }


        if (mLimitCount != -1)
        {
            if (mLimitCount <= 0)
            {
                SoldOutSymbol.SetActive(true);
            }
            else         //0 < mLimitCount
            {
                if (mLimitCount < ShopCountLimit)
                {
                    if (vItemInfo.RefType == 1)
                    {
                        DayOutSymbol.SetActive(true);
                    }
                    else
                    {
                        WeekOutSymbol.SetActive(true);
                    }
                }
            }
        }
    }

    /*
     * 加载详细Item列表
     */
    void SetShopItemPrefDetails(GameObject pref, ShopGoodsInfo shopGoodsInfo)
    {
        // Without a Tab_CommonItem row the entry keeps no icon, price or click handler from this
        // call.
        Tab_CommonItem commonItem = null;
        commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(shopGoodsInfo.ItemId);


        if (commonItem != null)
        {
            GameObject itemgo = pref.transform.Find("SquareItemBig").gameObject;

            itemgo.SetActive(true);
            itemgo.transform.localPosition = new Vector3(-119, 1, 0);

            UIItemCtrl itemctrl = CheckAndAddComp<UIItemCtrl>(itemgo);


            // The shop type is the millions part of the GoodsId, e.g. 3000012 / 1000000 gives type
            // 3.
            int shopTypeId = shopGoodsInfo.GoodsId / SHOP_TYPE_MOD;

            Tab_ShopType shopType = DataInstance<Tab_ShopType>.Instance.GetDataById(shopTypeId);

            Games.Item.CItem currentItemData1 = new Games.Item.CItem();
            currentItemData1.ItemId = shopGoodsInfo.ItemId;

            if (shopType != null)
            {
                // The item is shown as bound when its shop type is binding or the item's own
                // BindType is 1; with no shop type row the flag stays unset.
                currentItemData1.BindFlag = shopType.IsBinding || commonItem.BindType == 1;
            }

            if (commonItem.ExistTime != -1)
            {
                // ExistTime is in seconds and server time in milliseconds, hence the factor 1000L
                // before the one-hour extra.
                currentItemData1.ActiveTime = ServerTimeHelper.CurServerTime + (commonItem.ExistTime * 1000L) + (1 * 3600 * 1000); //有效期截止时间=服务器时间+配置的时间+1小时
            }

            // Diamond items use the diamond show setting; other items use the normal one.
            if (currentItemData1.IsDiamond())
            {
                itemctrl.ChangeItem(currentItemData1, m_ShopPrefDetailDiamondCItemBitNum);
            }
            else
                itemctrl.ChangeItem(currentItemData1, m_ShopPrefDetailCItemBitNum);
            itemctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            pref.transform.Find("LabelName").GetComponent<UILabel>().text = commonItem.Name;
            pref.transform.Find("LabelName").GetComponent<UILabel>().color = Utils.GetColorByString(null, true, currentItemData1.GetQuality());
            // Visible goods that need a higher VIP level show the required level instead of price
            // and currency.
            if (GameManager.gameManager.PlayerDataPool.VipLvl < shopGoodsInfo.VipLvl)
            {
                pref.transform.Find("MoneySprite").gameObject.SetActive(false);
                pref.transform.Find("LabelMoney").gameObject.SetActive(false);
                pref.transform.Find("VipVisible").gameObject.SetActive(true);
                pref.transform.Find("VipVisible").GetComponent<UILabel>().text =
                    StrDictionary.GetClientDictionaryString(2003105, shopGoodsInfo.VipLvl);
            }
            else
            {
                GameObject moneyNumGo = pref.transform.Find("LabelMoney").gameObject;
                moneyNumGo.SetActive(true);
                // Same integer discount rule as OnePayGold, e.g. Price 95, Discount 8 shows 76.
                moneyNumGo.GetComponent<UILabel>().text = ((shopGoodsInfo.Price * shopGoodsInfo.Discount) / 10).ToString();

                GameObject moneyIconGo = pref.transform.Find("MoneySprite").gameObject;
                moneyIconGo.SetActive(true);
                moneyIconGo.GetComponent<UISprite>().spriteName = GetMoneyIconName(shopGoodsInfo.MoneyType);     //根据货币类型取图标
                pref.transform.Find("VipVisible").gameObject.SetActive(false);
            }

            // The click is bound on the entry root, which holds the collider.
            UIEventListener.Get(pref).onClick = OnClickShopItem;

        }
    }

    /*
     * 装载exbuy的第一个元素Click事件
     */
    void SetExBuyShopItemClick()
    {
        // For an external open, looks for the entry whose ItemId label equals ExItemId, selects
        // it, clears the flag and scrolls it into view.
        if (ExHaveStart)
        {
            for (int i = 0; i < m_GridChengTr.childCount; i++)
            {
                GameObject g = m_GridChengTr.GetChild(i).gameObject;
                if (int.Parse(g.transform.Find("ItemId").GetComponent<UILabel>().text) == ExItemId)
                {
                    ExeOnClickShopItem(g);
                    ExHaveStart = false;
                    MoveScrollView(i);
                    HaveClickedBuyItem = true;
                    return;
                }
            }

        }

        // With no pending target, or no match, the first child of the grid is selected.
        if (m_GridChengTr.childCount > 0)
        {
            GameObject g = m_GridChengTr.GetChild(0).gameObject;
            ExeOnClickShopItem(g);
            HaveClickedBuyItem = true;
        }

    }

    /// <summary>
    /// Assumes two columns: rows = ceil((index + 1) / 2). E.g. index 6 gives 7 / 2 + 7 % 2 = 4
    /// rows; if 4 * cellHeight is taller than the panel, the list springs up by the difference.
    /// </summary>
    void MoveScrollView(int nIndex)
    {
        UIPanel mPanel = m_GridChengTr.parent.GetComponent<UIPanel>();
        UIScrollView mScrollView = m_GridChengTr.parent.GetComponent<UIScrollView>();
        UIGrid mUIGrid = m_GridChengTr.GetComponent<UIGrid>();
        nIndex += 1;
        var tNum = (nIndex / 2 + (nIndex % 2));  //行数

        float height = tNum * mUIGrid.cellHeight;
        if (height > mPanel.height)
        {
            float pos = height - mPanel.height;
            SpringPanel.Begin(mScrollView.gameObject, new Vector3(0, pos, 0), 1000);
        }
    }

    /// <summary>
    /// The user click adds a sound and then runs the same path as an automatic selection.
    /// </summary>
    void OnClickShopItem(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        ExeOnClickShopItem(go);
    }

    /*
     * 只有go预设有BoxCollider按键才有效，预设的子节点没有BoxCollider是无效的
     */
    void ExeOnClickShopItem(GameObject go)
    {
        // The entry name is its GoodsId, set in AddShopItemPref.
        mBuyItemId = int.Parse(go.name);


        ShopGoodsInfo shopInfo = GetShopItemInfo();
        if (shopInfo == null)
        {
            Debug.LogError("Not Get The ShopItemInfo.");
            return;
        }

        HaveClickedBuyItem = true;

        curOpenClickItem = go;
        // Remaining stock from the server: -1 means unlimited, 0 sold out.
        LimitCountNum = shopInfo.Count;
        //物品完整状态判断
        SetHaveEnoughItemToBuyState();
        //设置购买的 货币类型
        BuyItemMoneyType = shopInfo.MoneyType;

        if (!m_Item.gameObject.activeSelf)
        {
            m_Item.gameObject.SetActive(true);
        }


        // A different item resets the quantity to 1 (0 when sold out), moves the highlight and
        // redraws name, price, totals and balance.
        if (lastOpenClickItemId != mBuyItemId)
        {
            if (HaveEnoughItemToBuy)
            {
                PayItemNum = 1;
            }
            else
            {
                PayItemNum = 0;
            }



            ChangeClickedShopItemHoverState();      //改变右边悬空物品单元的背景颜色
            SetShopItemNameAndDesc(shopInfo);       //购买物品的属性描述
            SetShopItemPriceChange(shopInfo);       //右边价格表的状态改变
            OnePayGold = ((shopInfo.Price * shopInfo.Discount) / 10);
            SetNeedMoneyLabel();            //设置需要的货币数量

            SetBuyMoneyByType(BuyItemMoneyType); //设置携带的货币



            lastOpenClickItem = curOpenClickItem;
            lastOpenClickItemId = mBuyItemId;
            SetBuyBtnRedPoint(mBuyItemId);
            return;
        }

        if (!HaveClickedBuyItem)
        {
            return;
        }


        // Clicking the selected item again acts like the plus button, with the same stock and
        // per-purchase checks.
        if (!HaveEnoughItemToBuy)
        {
            MessageTipManager.ShowTips(3102);
            return;
        }

        Tab_ShopItem vItemInfo = DataInstance<Tab_ShopItem>.Instance.GetDataById(mBuyItemId);
        // BuyLimitOnce caps a single purchase, e.g. with a cap of 99 a quantity of 99 cannot rise.
        if (PayItemNum >= vItemInfo.BuyLimitOnce)
        {
            MessageTipManager.ShowTips(3118, vItemInfo.BuyLimitOnce);
            return;
        }



        // Adds one only when stock is unlimited or the quantity is below the remaining stock; with
        // stock 3 and quantity 3 nothing changes.
        if ((LimitCountNum == -1) || ((LimitCountNum > 0) && (PayItemNum < LimitCountNum)))
        {
            PayItemNum++;
            SetNeedMoneyLabel();
        }
    }

    /// <summary>
    /// Linear search of the cached list by mBuyItemId; returns null when that GoodsId is not in the
    /// current list.
    /// </summary>
    ShopGoodsInfo GetShopItemInfo()
    {
        for (int i = 0; i < mListShopInfo.Count; i++)
        {
            if (mListShopInfo[i].GoodsId == mBuyItemId)
            {
                return mListShopInfo[i];
            }
        }

        return null;
    }

    /// <summary>
    /// The old highlight is switched off before the new one is switched on, so only one entry is
    /// highlighted.
    /// </summary>
    void ChangeClickedShopItemHoverState()
    {
        if (lastOpenClickItem != null)
        {
            lastOpenClickItem.transform.Find("SpriteHover").gameObject.SetActive(false);
        }

        curOpenClickItem.transform.Find("SpriteHover").gameObject.SetActive(true);
    }

    void SetHaveEnoughItemToBuyState()
    {
        // Only a stock of exactly 0 blocks buying; -1 and any positive count allow it.
        HaveEnoughItemToBuy = (LimitCountNum == 0) ? false : true;
    }

    void SetShopItemNameAndDesc(ShopGoodsInfo shopInfo)
    {
        // Either missing table row stops the method early, and the right panel keeps the previous
        // item's text.
        Tab_ShopItem vItemInfo = DataInstance<Tab_ShopItem>.Instance.GetDataById(mBuyItemId);

        if (vItemInfo == null)
        {
            Debug.LogError("Not Get ShopItemTabel");
            return;
        }

        Tab_CommonItem vCommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vItemInfo.ItemID);

        if (vCommonItem == null)
        {
            Debug.LogError("Not Get CommonItemTabel");
            return;
        }

        IsShowShopNoneLabel(false);
        m_Item.SetActive(true);

        int shopType = shopInfo.GoodsId / SHOP_TYPE_MOD;
        Tab_ShopType shoptype = DataInstance<Tab_ShopType>.Instance.GetDataById(shopType);

        Games.Item.CItem currentItemData = new Games.Item.CItem();
        // Only the right-hand display is set to show get-path info; grid thumbnails are not.
        currentItemData.ItemShowGetPath = true;
        currentItemData.ItemId = shopInfo.ItemId;
        if (shoptype != null)
        {
            currentItemData.BindFlag = shoptype.IsBinding || vCommonItem.BindType == 1;
        }



        if (currentItemData.IsDiamond())
        {
            shopItemDisplay.ChangeItem(currentItemData, m_ShopDisplayDiamondCItemBitNum);
        }
        else
            shopItemDisplay.ChangeItem(currentItemData, m_ShopDisplayCItemBitNum);
        m_ShopItemDisplayNameLab.text = vCommonItem.Name;
        m_ShopItemDisplayNameLab.color = Utils.GetColorByString(null, true, currentItemData.GetQuality());


        //库存在0到900000之间的显示限购信息，否则隐藏
        if (LimitCountNum > 0 && LimitCountNum <= ShopCountLimit)
        {
            // The label text depends on RefType: 1 gives the daily-limit text, anything else the
            // weekly one.
            limitCount.gameObject.SetActive(true);
            if (vItemInfo.RefType == 1)
            limitCount.text = m_DayBuy;
            else
                limitCount.text = m_WeedkBuy;

            // Builds a colour-tagged remaining/limit string, e.g. [FBFFFF]3/[B8D7FF]5; every
            // builder from MyStrBuilder.Get is handed back with Recycle.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("[FBFFFF]");
            sb.Append(LimitCountNum);
            sb.Append("/[B8D7FF]");
            sb.Append(vItemInfo.LimitValue);
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            leftBuyCount.text = str;
            
        }
        else
        {
            limitCount.gameObject.SetActive(false);
        }

        // A shop description of "-1" falls back to the common item's Tips.
        String itemDesc = vItemInfo.ItemDesc;
        if (itemDesc == "-1")
        {
            itemDesc = vCommonItem.Tips;
        }

        if (vCommonItem.ExistTime != -1)
        {
            // Seconds to whole days by integer division, e.g. 259200 / 24 / 3600 = 3 days, added
            // as a second line.
            var day = vCommonItem.ExistTime / 24 / 3600;
            var sb = MyStrBuilder.Get();
            sb.Append(itemDesc);
            sb.Append("\n");
            sb.Append(StrDictionary.GetClientDictionaryString(2003106, day));
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            itemDesc = str;
        }

        // Writes to a child named LabelDescribe under m_RightItemDescribe, then resets its scroll
        // view so long text starts at the top.
        m_RightItemDescribe.transform.Find("LabelDescribe").GetComponent<UILabel>().text = GetPopItemSummaryContent(itemDesc);
        m_RightItemDescribe.GetComponent<UIScrollView>().ResetPosition();
    }

    string GetPopItemSummaryContent(string itemDesc)
    {
        // Turns both "#r" and a literal backslash-n pair into real newlines.
        return itemDesc.Replace("#r", "\n").Replace("\\n", "\n");
    }

    /// <summary>
    /// Money-change handler: a change in another currency, or one before any selection, leaves the
    /// labels alone.
    /// </summary>
    void SetBuyMoneyLabelByType(int type)
    {
        if (type != BuyItemMoneyType)
        {
            return;
        }

        if (HaveClickedBuyItem)
        {
            SetNeedMoneyLabel();
            SetBuyMoneyByType(type);
        }

    }

    /*
     * 设置购物面板的当前货币
     * 
     */
    void SetBuyMoneyByType(int moneyType)
    {
        // The held and needed icons always show the same currency, the selected item's one.
        long nValue = m_money.GetMoneyByType(moneyType);
        UIManager.SetLabel(m_HaveMoneyNum, nValue.ToString());
        string name = GetMoneyIconName(moneyType);
        UIManager.SetSprite(m_HaveMoneyIcon, name);
        UIManager.SetSprite(m_NeedMoneyIcon, name);
    }

    /*
     * 设置左边数字
     * */
    void SetNeedMoneyLabel()
    {
        // Total = OnePayGold * PayItemNum as an int; e.g. 76 * 3 = 228 against a balance of 200 is
        // drawn in red.
        UIManager.SetLabel(m_InputMoneyNum, PayItemNum.ToString());

        StringBuilder sb = MyStrBuilder.Get();
        if (OnePayGold * PayItemNum > GetBuyMoneyByType(BuyItemMoneyType))
        {
            sb.Append("[FF5D6B]");
        }
        else
        {
            sb.Append("[FBFFFF]");
        }
        sb.Append(OnePayGold * PayItemNum);
        string label = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(m_NeedMoneyNum, label);
    }

    /// <summary>
    /// 通过货币类型获取货币图标
    /// </summary>
    /// <param name="moneyType"></param>
    /// <returns></returns>
    string GetMoneyIconName(int moneyType)
    {
        // Currency types outside the listed cases give null, so the sprite gets no name.
        string name;
        switch (moneyType)
        {
            case (int)Shark.MONEYTYPE.MONEYTYPE_GOLD:
                name = "gold_001";
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_YUANBAO:
                name = "gold_new_003";
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_YINPIAO:
                name = "gold_002";
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_VITALITY:
                name = "gold_005";
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_YUQUAN:  //预泉
                name = "gold_new_001";
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_Ore:
                name = Utils.GetMoneyIcon(Shark.MONEYTYPE.MONEYTYPE_Ore);
                break;
            default:
                name = null;
                break;
        }

        return name;
    }

    /*
     * 模仿打折效果
     */
    void SetShopItemPriceChange(ShopGoodsInfo shopInfo)
    {
        // A discount other than 10 shows the old/new price block and shrinks the description clip
        // from 160 to 92 high, moving it down; full price hides the block and gives the space
        // back.
        Transform itemDiscription = m_Item.transform.Find("Describe");
        UIPanel itemDiscriptionPanel = m_RightItemDescribe.GetComponent<UIPanel>();

        if (shopInfo.Discount != 10)
        {
            m_PriceChange.gameObject.SetActive(true);

            UIManager.SetLabel(m_MoneyDiscount, shopInfo.Discount.ToString());
            UIManager.SetLabel(m_MoneyLastPrice, shopInfo.Price.ToString());
            UIManager.SetLabel(m_MoneyNowPrice, ((shopInfo.Price * shopInfo.Discount) / 10).ToString());

            UIManager.SetSprite(m_PriceMoneyIcon, GetMoneyIconName(shopInfo.MoneyType));

            itemDiscriptionPanel.baseClipRegion = new Vector4(0, 0, 390, 92);
            itemDiscription.localPosition = new Vector3(30, -74, 0);
            SpringPanel.Begin(itemDiscriptionPanel.gameObject, new Vector3(0, 2, 0), 1000);
        }
        else
        {
            m_PriceChange.gameObject.SetActive(false);

            itemDiscriptionPanel.baseClipRegion = new Vector4(0, 0, 390, 160);
            itemDiscription.localPosition = new Vector3(30, -108, 0);
            SpringPanel.Begin(itemDiscriptionPanel.gameObject, new Vector3(0, 36, 0), 1000);
        }
    }

    /*
     * 刷新点击时显示
     */
    void SetRefreshBtn()
    {

        // ShopRefreshType -1 hides the whole refresh area.
        if (GameManager.gameManager.PlayerDataPool.ShopRefreshType != -1)
        {
            m_ShopRefresh.gameObject.SetActive(true);
            int refreshType = GameManager.gameManager.PlayerDataPool.ShopRefreshType;
            // The time is packed as decimal digits: daily and 12:00/18:00 types read HHMM, e.g.
            // 1830 gives 18:30 with minutes not zero-padded; weekly reads DDHHMM, e.g. 20315 gives
            // 2 days 3 hours 15 minutes, dropping zero day or hour parts.
            int refreshTime = GameManager.gameManager.PlayerDataPool.ShopRefreshTime;//计算出现在的下一次更新时间差

            StringBuilder sb = MyStrBuilder.Get();
            switch ((ERefreshType)refreshType)
            {
                case ERefreshType.Daily:                 //每天
                    sb.Append(refreshTime / 100);
                    sb.Append(":");
                    sb.Append(refreshTime % 100);
                    break;
                case ERefreshType.Weekly:                //每周
                    if ((refreshTime / 10000) != 0)
                    {
                        sb.Append(refreshTime / 10000);
                        sb.Append(m_Tian);
                    }

                    if (((refreshTime / 100) % 100) != 0)
                    {
                        sb.Append(((refreshTime / 100) % 100));
                        sb.Append(m_Shi);
                    }
                    sb.Append((refreshTime % 100).ToString() + m_Fen);
                    break;
                case ERefreshType.Hour_12_18:            //12:00  18:00
                    sb.Append(refreshTime / 100);
                    sb.Append(":");
                    sb.Append(refreshTime % 100);
                    break;
                default:
                    break;
            }

            string label = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_ShopRefresh.transform
                  .Find("Time")
                  .GetComponent<UILabel>()
                  .text = label;


            /*手动刷新物品控件显示和消耗元宝的数额*/
            if (GameManager.gameManager.PlayerDataPool.ShopCanRefreshByHand)
            {
                // Hand refresh shows its button and cost only when the player data allows it.
                m_ShopRefresh.transform
                    .Find("HandRefresh")
                    .gameObject.SetActive(true);
                m_ShopRefresh.transform
                    .Find("NeedMoneyNum")
                    .gameObject.SetActive(true);
                SetRefreshMoney();
                return;
            }
            else
            {
                m_ShopRefresh.transform.Find("HandRefresh").gameObject.SetActive(false);
                m_ShopRefresh.transform.Find("NeedMoneyNum").gameObject.SetActive(false);
                return;
            }
        }

        m_ShopRefresh.gameObject.SetActive(false);

    }

    void SetRefreshMoney()
    {
        // The icon follows the refresh currency, and the cost turns red when that balance is below
        // it.
        m_ShopRefresh.transform
                  .Find("NeedMoneyNum/NeedMoney")
                  .GetComponent<UISprite>()
                  .spriteName = GetMoneyIconName(GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyType);

        //设置点击消耗物品颜色的问题
        if (GetBuyMoneyByType(GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyType) >=
                GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyNum)
        {
            m_ShopRefresh.transform
                      .Find("NeedMoneyNum")
                      .GetComponent<UILabel>()
                      .text = "[ededed]" + GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyNum;
        }
        else
        {
            m_ShopRefresh.transform
                   .Find("NeedMoneyNum")
                   .GetComponent<UILabel>()
                   .text = "[e9191a]" + GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyNum;
        }


    }

    /// <summary>
    /// Reads the current balance of a currency from the cached money object.
    /// </summary>
    long GetBuyMoneyByType(int type)
    {
        return m_money.GetMoneyByType(type);
    }

    void OnLeftTabClickBtn(GameObject obj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        int nIndex = -1;
        // The parent's name is the tab index set in InitLeftTabList; names that do not parse are
        // ignored.
        if (int.TryParse(obj.transform.parent.name, out nIndex))
        {
            if (nIndex >= 0)
            {
                OnClickBtn(nIndex);
            }
        }
    }

    // index标签的索引
    void OnClickBtn(int index)
    {
        // index must be below ShopClassList.Count. Clicking the shop already shown does nothing;
        // otherwise the goods request is sent, the tab highlight moves and the list is hidden
        // until InitShopInfo runs.
        if (mShopId != ShopClassList[index])
        {
            mShopId = ShopClassList[index];

            CG_RequestShopGoods msg = new CG_RequestShopGoods();
            msg.ShopId = mShopId;
            NetworkSystem.Instance.SendMessage(msg);
            UpdateLleftTabState(index);
            m_ItemList.SetActive(false);
        }
    }

    /// <summary>
    /// Fixed tab positions: 0 here, 1 for the gem shop, 3 for the bound-money shop.
    /// </summary>
    void OnClickLimitBuyBtn()
    {
        OnClickBtn(0);
    }

    void OnClickShopGemBtn()
    {
        OnClickBtn(1);
    }

    void OnClickBindMoneyBuyBtn()
    {
        OnClickBtn(3);
    }

    /// <summary>
    /// 按下刷新键
    /// </summary>
    void OnClickRefreshBtn()
    {
        /*检查玩家货币是否足够刷新，不够的话发送客户端提示信息*/
        long haveMoney = GetBuyMoneyByType(GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyType);
        // Checks the balance before sending; the server's answer comes back through
        // ShowRefreshResult.
        int needMoney = GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyNum;
        if (haveMoney < needMoney)
        {
            MessageTipManager.ShowTips(3103);
        }
        else
        {
            CG_ShopRefresh_Ask msg = new CG_ShopRefresh_Ask();
            msg.ShopTypeId = mShopId;
            NetworkSystem.Instance.SendMessage(msg);

        }
    }

    /// <summary>
    /// 增加按钮
    /// </summary>
    void OnclickPlusButton()
    {
        // Same checks and increment as clicking the selected item again.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (!HaveClickedBuyItem)
        {
            return;
        }
        if (!HaveEnoughItemToBuy)
        {
            MessageTipManager.ShowTips(3102);
            return;
        }

        Tab_ShopItem vItemInfo = DataInstance<Tab_ShopItem>.Instance.GetDataById(mBuyItemId);

        // The tip shows the per-purchase cap, e.g. 99 when BuyLimitOnce is 99.
        if (PayItemNum >= vItemInfo.BuyLimitOnce)
        {
            MessageTipManager.ShowTips(3118, vItemInfo.BuyLimitOnce);
            return;
        }

        if ((LimitCountNum == -1) || ((LimitCountNum > 0) && (PayItemNum < LimitCountNum)))
        {
            PayItemNum++;
            SetNeedMoneyLabel();
        }
    }

    //减少按钮
    void OnClickMinusButton()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (!HaveClickedBuyItem)
        {
            return;
        }
        // The quantity never goes below 1; a sold-out item with quantity 0 is left unchanged.
        if (PayItemNum == 1)
        {
            return;
        }
        if (PayItemNum > 1)
        {
            PayItemNum--;
            SetNeedMoneyLabel();
        }
    }

    void BuyNumInputButton(GameObject go)
    {
        if (!HaveClickedBuyItem)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);


        // The keypad is made on the first tap and tagged Type_Shop so the shared keypad events
        // reach only this panel's handlers.
        if (mbuyKeyBoard == null)
        {
            mbuyKeyBoard = NGUITools.AddChild(m_BuyKeyBoard, m_BuyKeyBoardPref);

            ShopKeyBoardUI tempkeyBoardUI = CheckAndAddComp<ShopKeyBoardUI>(mbuyKeyBoard);

            tempkeyBoardUI.keyBoardType = EKeyBoardType.Type_Shop;
        }
        else
        {
            mbuyKeyBoard.SetActive(true);
        }
    }

    /// <summary>
    /// The argument packs an item id and a get-path slot: itemId / 10 is the item and itemId % 10
    /// the slot, e.g. 123454 gives item 12345, slot 4.
    /// </summary>
    void OnExShopBuy(int itemId)
    {
        if (!gameObject.activeSelf)
        {
            return;
        }

        ExItemId = itemId / 10;

        // Shop types 1 to 5 open tabs 0 to 4 and 11 opens tab 3; ExHaveStart is set for any type
        // that is not -1, so the next list load looks for ExItemId.
        int shopType = GetShopTypeId(itemId);
        if (shopType != -1)
        {
            switch (shopType)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    OnClickBtn(shopType - 1);
                    break;
                case 11:
                    OnClickBindMoneyBuyBtn();           //绑定元宝综合商城
                    break;
            }

            ExHaveStart = true;
        }
    }
    /// <summary>
    /// Shop tabs 1 to 5 open tabs 0 to 4; ExHaveStart is set for every value, so the next list load
    /// looks for the ExItemId left by an earlier call and falls back to the first entry.
    /// </summary>
    void OnExShopOpen(int mShopTabId)
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        switch (mShopTabId)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                OnClickBtn(mShopTabId - 1);
                break;
            default:
                Debug.LogError("error");
                break;
        }
        ExHaveStart = true;
    }

    int GetShopTypeId(int itemId)
    {
        // Follows item, then get-path info, then get-path base; -1 means a row was missing.
        Tab_CommonItem itemTemp = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId / 10);

        if (itemTemp != null)
        {
            int nOperationKey = 0;

            var itemGetPath = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(itemTemp.GetPathID);

            if (itemGetPath == null)
            {
                Debug.LogError("get pathInfo error");
                return -1;
            }

            // The last digit of the packed id picks which get path of the item is used.
            nOperationKey = itemGetPath.GetPathInfoIDList[itemId % 10];  //某格子的获取途径id

            var resShopType = DataInstance<Tab_GetPathBase>.Instance.GetDataById(nOperationKey);

            if (resShopType == null)
            {
                Debug.LogError("get pathBase error");
                return -1;
            }

            // ParamList[5] replaces the target item when it is not -1, and ParamList[4] is the
            // shop type returned.
            if (resShopType.ParamList[5] != -1)
            {
                ExItemId = resShopType.ParamList[5];
            }

            return resShopType.ParamList[4];


        }

        return -1;

    }

    void OnClickBuyButton()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (!HaveClickedBuyItem)
        {
            return;
        }
        if (!HaveEnoughItemToBuy)
        {
            MessageTipManager.ShowTips(3102);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22030, 1f);
            return;
        }

        // Goods above the player's VIP level can be selected but are refused here with a tip.
        if (GetShopItemInfo().VipLvl > GameManager.gameManager.PlayerDataPool.VipLvl)
        {
            //信息提示，需要vip等级达到X级
            MessageTipManager.ShowTips(3112);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22030, 1f);
            return;
        }



        // The need is computed in int from the same unit price and quantity as the displayed
        // total.
        int moneyType = BuyItemMoneyType;
        int needMoney = PayItemNum * OnePayGold;
        long moneyBefore = m_money.GetMoneyByType(moneyType);

        // Yuanbao purchases go through a confirmation box whose OK button calls SendBuyMsg; other
        // currencies send at once.
        if (moneyBefore >= needMoney) //判断玩家手中的钱够不够
        {

            if (moneyType == (int)Shark.MONEYTYPE.MONEYTYPE_YUANBAO)
            {
                MessageBoxLogic.OpenCostYuanBaoOKCancelBox(new MessageBoxLogic.OnOKClick(SendBuyMsg), -1);
            }
            else
            {
                SendBuyMsg();
            }
        }
        else
        {
            // Each short currency gets its own response: tips for yuanbao, yuquan and ore, and a
            // UI with lostMoney set for gold and yinpiao.
            if (moneyType == (int)Shark.MONEYTYPE.MONEYTYPE_YUANBAO)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
                MessageTipManager.ShowTips(3103);
            }
            else if (moneyType == (int)Shark.MONEYTYPE.MONEYTYPE_GOLD)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
                lostMoney = moneyBefore - needMoney;
                UIManager.ShowUI(20, SetBuyBoxPanelEvent);
            }
            else if (moneyType == (int)Shark.MONEYTYPE.MONEYTYPE_YINPIAO)
            {

                GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
                lostMoney = moneyBefore - needMoney;
                UIManager.ShowUI(20, SetBuyBoxPanelEvent);
            }
            else if (moneyType == (int)Shark.MONEYTYPE.MONEYTYPE_YUQUAN)   //预泉
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
                MessageTipManager.ShowTips(3116);
            }
            else if (moneyType == (int)Shark.MONEYTYPE.MONEYTYPE_Ore)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
                MessageTipManager.ShowTips(50000003);
            }
        }
    }

    /// <summary>
    /// Each digit is appended to the typed number, then clamped: e.g. "1" then 2 gives 12.
    /// </summary>
    void GetBuyKeyBoardNum(int clickedKeyNum ,EKeyBoardType keyBoardType)
    {
        if (keyBoardType != EKeyBoardType.Type_Shop)
        {
            return;
        }
        //下标0-9
        string aa = clickedKeyNum.ToString();

        string mInputNum = mbuyNumInput + aa;
        // A number that parses to 0 becomes 1, so a leading zero gives a quantity of 1.
        if (int.Parse(mInputNum) == 0)
        {
            mInputNum = "1";
        }
        int realInputNum = int.Parse(mInputNum);
        Tab_ShopItem vItemInfo = DataInstance<Tab_ShopItem>.Instance.GetDataById(mBuyItemId);

        //不限库存
        if (LimitCountNum == -1 || LimitCountNum > ShopCountLimit)
        {
            if (realInputNum <= vItemInfo.BuyLimitOnce)
            {
                PayItemNum = realInputNum;
            }
            else
            {
                PayItemNum = vItemInfo.BuyLimitOnce;
            }
        }
        //限购条件
        else if (LimitCountNum >= 0)
        {
            // Limited stock caps the quantity at the stock; with stock 0 any entry becomes 0.
            if (realInputNum <= LimitCountNum)
            {
                PayItemNum = realInputNum;
            }
            else
            {
                PayItemNum = LimitCountNum;
            }

        }

        // The clamped value is stored back, so the next digit is appended to what is shown and not
        // to what was typed.
        mbuyNumInput = PayItemNum.ToString();
        SetNeedMoneyLabel();
    }

    void BuyKeyBoardBack(EKeyBoardType keyBoardType)
    {
        if (keyBoardType != EKeyBoardType.Type_Shop)
        {
            return;
        }

        // Removes the last digit of the shown quantity, e.g. 123 becomes 12; a single digit
        // becomes 0 and then 1, and the typed number is cleared so the next digit starts fresh.
        string aa = m_BuyInputNum.transform.Find("LabelNum").GetComponent<UILabel>().text;
        aa = (int.Parse(aa) / 10).ToString();
        if (int.Parse(aa) == 0)
        {
            aa = "1";
            mbuyNumInput = null;
        }

        int realInputNum = int.Parse(aa);
        Tab_ShopItem vItemInfo = DataInstance<Tab_ShopItem>.Instance.GetDataById(mBuyItemId);


        // In this handler a stock above ShopCountLimit goes through the stock branch below, not
        // the BuyLimitOnce branch.
        if (LimitCountNum == -1)
        {
            if (realInputNum <= vItemInfo.BuyLimitOnce)
            {
                PayItemNum = realInputNum;
                SetNeedMoneyLabel();
            }
            else
            {
                PayItemNum = vItemInfo.BuyLimitOnce;
                SetNeedMoneyLabel();
            }
        }
        if (LimitCountNum >= 0)
        {
            if (realInputNum <= LimitCountNum)
            {
                PayItemNum = realInputNum;
                SetNeedMoneyLabel();
            }
            else
            {
                PayItemNum = LimitCountNum;
                SetNeedMoneyLabel();
            }
        }

        // A cleared entry stays null, so the backspace-to-one case starts a new number.
        if (mbuyNumInput != null)
        {
            mbuyNumInput = PayItemNum.ToString();
        }
    }

    void BuyKeyBoardSubmit(EKeyBoardType keyBoardType)
    {
        if (keyBoardType != EKeyBoardType.Type_Shop)
        {
            return;
        }

        // Hides the keypad and clears the typed digits; the quantity chosen stays.
        if (mbuyKeyBoard != null)
        {
            mbuyKeyBoard.SetActive(false);
        }
        mbuyNumInput = null;
    }

    /// <summary>
    /// num is the item's new remaining stock from the server, and id is its GoodsId.
    /// </summary>
    void ShowBoughtItem(bool mSucc, int bResult, int id, int num)
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        if (!mSucc)       //购买失败的原因
        {
            // Only these result codes show a tip; other failure codes are silent.
            switch (bResult)
            {
                case 88:
                    MessageTipManager.ShowTips(3103);
                    break;
                case 39:
                    MessageTipManager.ShowTips(11636);
                    break;
                case 136:
                    MessageTipManager.ShowTips(3115);
                    break;

            }




            return;
        }



        MessageTipManager.ShowTips(3117);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22030, 1f);

        // Writes the new stock into the cached list so later selections see it.
        for (int i = 0; i < mListShopInfo.Count; i++)
        {
            if (mListShopInfo[i].GoodsId == id)
            {
                mListShopInfo[i].Count = num;
                break;
            }
        }



        // Finds the grid entry by its GoodsId name and redraws its sold-out or limit badge.
        GameObject go = m_GridChengTr.Find(id.ToString()).gameObject;
        SetShopItemSoldOutSymble(go, num, id);

        if (lastOpenClickItemId != id)  //点击购买的物品和右边高光的物品非同一个
        {
            return;
        }

        // When the bought item is the one on the right, its stock, buy flag and limit text are
        // refreshed too.
        LimitCountNum = num;
        SetHaveEnoughItemToBuyState();

        ShopGoodsInfo shopInfo = GetShopItemInfo();
        if (shopInfo == null)
        {
            Debug.LogError("Not Get ShopItemInfo.");
            return;
        }

        SetShopItemNameAndDesc(shopInfo);

        if (LimitCountNum != -1)
        {
            // The quantity is clamped to the new stock, e.g. 5 with 2 left becomes 2, or 0 when
            // sold out.
            if (LimitCountNum < PayItemNum)
            {
                PayItemNum = LimitCountNum;
            }
        }

        SetNeedMoneyLabel();                                
    }

    void ShowRefreshResult(int result)
    {
        /*Tips	Content	Desc
        3200	恭喜你刷新出{0}个格子
        3109	没有足够的时间刷新	玩家不能刷新
        3103  元宝不足
        3110	新手无需刷新	新手无需刷新
        3111	一共刷新{0}次,超过VIP等级刷新次数限制	vip刷新次数超过允许上限*/

        switch (result)
        {
            case 0:
                MessageTipManager.ShowTips(3200);
                break;
            case 1:
                MessageTipManager.ShowTips(3109);
                break;
            case 2:
                MessageTipManager.ShowTips(3103);
                break;
            case 3:
                MessageTipManager.ShowTips(3110);
                break;
            case 4:
                MessageTipManager.ShowTips(3111);
                break;
        }

    }

    void SendBuyMsg()
    {
        // Sends the state as it is when this runs; on the yuanbao path that is after the
        // confirmation, so changes made in between are sent.
        CG_ShopBuy_Ask msg = new CG_ShopBuy_Ask();
        msg.shopItemId = mBuyItemId;
        msg.shopItemNum = PayItemNum;
        msg.moneyType = BuyItemMoneyType;
        NetworkSystem.Instance.SendMessage(msg);
    }


    void SetBuyBoxPanelEvent(bool bSucc, object param)
    {
    }

    //============================
    // 添加红点

    /// <summary>
    /// 添加商店刷新和物品右侧显示的购买物品红点
    /// </summary>
    private void SetRedPoint()
    {
        // The tab red point is checked for null before use, the grid entries and buy button are
        // not.
        if (m_LimitRedPoint != null)
        {
            m_LimitRedPoint.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckShangChengTab());
        }

        for (int i = 0; i < m_GridCheng.transform.childCount; i++)
        {
            Transform go = m_GridCheng.transform.GetChild(i);
            if (go != null)
            {
                int itemId = -1;
                // Entry names are GoodsIds, and children whose names do not parse are skipped.
                if (int.TryParse(go.name,out itemId))
                {
                    go.transform.Find("RedPoint").gameObject.SetActive
                        (GameManager.gameManager.UpAndRedPointManager.IsShangChengItemCanBuy(itemId));
                }
                
            }
        }

        // Also updates the buy button for the current selection.
        SetBuyBtnRedPoint(mBuyItemId);
        
    }

    private void SetBuyBtnRedPoint(int vItemId)
    {
        // Shows the buy-button red point when the red point manager reports the given GoodsId as
        // buyable.
        m_BuyBtnRedPoint.SetActive
            (GameManager.gameManager.UpAndRedPointManager.IsShangChengItemCanBuy(vItemId));
    }

    //==============================
}
