/*
 * Drives a pet training panel: widgets are bound by index from an AttributeList, and the panel
 * shows the pet's level, experience, four attributes, cost items and the selected mount model.
 * Train clicks send CG_PetAddExp_Ask. The Event_UpdatePetAttr reply (ShowExpEffect) starts a
 * per-frame animation that moves the displayed OldLevel and OldExp toward the values in
 * PlayerPetData. UpdatePetData snaps the display back to those values and ends the animation. Auto
 * training sets IsAutoAddExp, and Update then calls QuickAddExp until a step, level or money limit
 * stops it. GetCurCostID chooses the currency: bind diamonds first, then the table's MoneyType.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Shark;
using Games.GlobeDefine;
using System;
using Games.Pet;
using Games.Mission;
using Games.Item;
using Games.FakeObject;
using Games.LogicObj;

/// <summary>
/// 宠物培养界面
/// </summary>
public class PetTrainUILogic : ComponentBase
{
    private UISprite PetName;
    private UISprite PetFlag;
    private UITexture FakeTexture;
    private GameObject AttrEffectPrefab;
    private UILabel LevelUpDesc;
    private UILabel PetLevel;
    private GameObject PetExpEffectPrefab;
    private Transform PetExpEffectRoot;
    private UISprite PetCurExp;
    private UIProgressBar ExpBar;
    private UILabel PetExpLabel;
    private UIItemCtrl PetItem;
    private UIGrid m_CostItemGrid;
    private UILabel ItemName;
    private GameObject PetCurAttrQuality;
    private GameObject PetNextAttrQuality;
    private UILabel CurAttrDesc;
    private GameObject MaxLevelSprite;
    private GameObject AddButton;
    private PetSoulStoneUILogic PetSoulStoneLogic;
    private GameObject PetSoulStoneRedPoint;
    private GameObject PetSkillLevelUpRedPoint;
    private GameObject RedPoint;
    private Transform CriticalList;
    private UISprite CriticalSprite;
    private Transform EffectParent;
    private GameObject QuickBtn;
    private GameObject CancleBtn;
    private UIButton AddExpBtn;
    private GameObject LeftBtn;
    private GameObject RightBtn;
    private GameObject UnLockSprite;
    private UILabel m_PetName;
    private UILabel m_PetStep;
    private GameObject m_NameEffect;
    private GameObject m_NameEffectParent;
    private PetSkillUILogic PetSkillPanel;
    /// <summary>
    /// Current attribute value labels, one per attribute slot; slot i always maps to
    /// PlayerPetData.GetPetAttrId(i) and the i-th parent, effect and name entries in the arrays
    /// below.
    /// </summary>
    private UILabel[] PetCurAttrQualityList = new UILabel[4];
    private UILabel[] PetNextAttrQualityList = new UILabel[4];
    private UILabel[] PetCurAttrName = new UILabel[4];
    private Transform[] AttrEffectParent = new Transform[4];
    private GameObject ClickEffectPrefab;
    private GameObject LevelUpEffectPrefab;
    /// <summary>
    /// Seconds between two critical-rate sprites popping up; UpdateCritical sets playTime to
    /// Time.time plus this value.
    /// </summary>
    private float Delay = 0.3f;
    /// <summary>
    /// Experience per second used by the bar animation; ShowExpEffect and UpdateExpEffect reset it
    /// to 1.5 times the level's Exp, so one full level takes about two thirds of a second.
    /// </summary>
    private float Speed = 700;
    /// <summary>
    /// Minimum seconds between two cost-item use effects during quick training, enforced through
    /// ItemDelEffectTime.
    /// </summary>
    private float ItemDelSpeed = 0.5f;

    /// <summary>
    /// Displayed level and experience, which lag behind PlayerPetData while the fill animation
    /// runs; -1 until UpdatePetData first copies the real values.
    /// </summary>
    private int OldLevel = -1;
    private int OldExp = -1;
    /// <summary>
    /// Queue of critical rates still to be shown, filled by ShowExpEffect and drained one entry per
    /// Delay by UpdateCritical.
    /// </summary>
    private List<int> m_showList = new List<int>();
    /// <summary>
    /// Pool of hidden critical sprites that are reused before any new clone is made.
    /// </summary>
    private List<UISprite> m_disable = new List<UISprite>();
    private float playTime = -1;
    private GameObject[] ClickEffect = new GameObject[4];
    /// <summary>
    /// Mount id unlocked by Event_PetGetNewMount and waiting for the new-mount window to close; -1
    /// when nothing is pending.
    /// </summary>
    private int UnLockId = -1;
    /// <summary>
    /// Mount id shown in the model view; the left and right browsing is relative to it.
    /// </summary>
    private int CurShowModelId = -1;
    private GameObject[] AttrEffect = new GameObject[4];
    private UILabel CombatValue;
    private Transform ExpLevelUpEffectParent;
    private GameObject ExpLevelUpEffectPrefab;
    private Transform ItemDelEffectParent;
    private GameObject ItemDelEffectPrefab;
    private float ItemDelEffectTime = -1;
    /// <summary>
    /// Step at which step-limited auto training began (set in DoPetCostLogic); AutoAddPetExp stops
    /// once the pet's step exceeds it. -1 means no limit.
    /// </summary>
    private int AutoStep = -1;
    /// <summary>
    /// Level at which money-paid auto training began (set in QuickAddExp); AutoAddPetExp stops once
    /// the pet passes it. -1 means no limit.
    /// </summary>
    private int AutoLevel = -1;
    /// <summary>
    /// Currency that GetCurCostID returned last time: -2 when neither currency is enough, -1 after
    /// a reset. It lets GetCurCostID notice a switch away from bind diamonds.
    /// </summary>
    private int lastAutoAddExpId = -1;
    /// <summary>
    /// Currency picked for the pending quick request; QuickAddExp reads it to decide which notice
    /// flag a dialog answer updates.
    /// </summary>
    private int currentCostId = -1;
    private GameObject LevelUpPanel;
    private GameObject RightPanel;
    /// <summary>
    /// Round-robin index into the four ClickEffect instances, so quick repeated clicks each get
    /// their own effect.
    /// </summary>
    private int CurLevelUpIndex = -1;
    private int m_petItemCtrlBitNum = 0xfffff;
    private long m_CombatNum = -1;
    /// <summary>
    /// Experience last written into PetExpLabel, so the label string is rebuilt only on frames
    /// where the value changes.
    /// </summary>
    private int m_lastExp = -1;
    /// <summary>
    /// Table row for OldLevel while the fill animation runs; its Exp is the bar's maximum.
    /// </summary>
    private Tab_PetBase PetBaseTable;
    private bool IsShowExpEffect;
    private bool IsAutoAddExp;
    private AttributeList m_attrlist;

    /// <summary>
    /// 宠物数据
    /// </summary>
    private PetData PlayerPetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.PetData;
        }
    }

    /// <summary>
    /// 宠物灵石数据
    /// </summary>
    private PetSoulStoneData PetSoulData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.PetSoulStoneData;
        }
    }

    /// <summary>
    /// 界面唤醒
    /// </summary>
    public override void Awake()
    {
        // Every instantiation below reads fields that InitBind assigns, so binding has to come
        // first.
        InitBind(); 
        m_petItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EIS_Pet_Use);
        // 创建经验特效
        PetExpEffect = GameObject.Instantiate(PetExpEffectPrefab, PetExpEffectRoot) as GameObject;
        // 创建点击特效
        for (int i = 0; i < ClickEffect.Length; i++)
        {
            GameObject go = GameObject.Instantiate(ClickEffectPrefab, EffectParent) as GameObject;
            go.SetActive(false);
            ClickEffect[i] = go;
        }
        LevelUpEffect = GameObject.Instantiate(LevelUpEffectPrefab, EffectParent) as GameObject;
        LevelUpEffect.SetActive(false);
        // The model view shows what the scene's fake-object camera renders into its target
        // texture.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
        // 收集暴击提示
        for (int i = 0; i < CriticalList.childCount; i++)
        {
            // All existing critical sprites start in the free pool.
            m_disable.Add(CriticalList.GetChild(i).GetComponent<UISprite>());
        }
        for (int i = 0; i < AttrEffect.Length; i++)
        {
            AttrEffect[i] = GameObject.Instantiate(AttrEffectPrefab, AttrEffectParent[i]) as GameObject;
            AttrEffect[i].SetActive(false);
        }
        ExpLevelUpEffect = GameObject.Instantiate(ExpLevelUpEffectPrefab, ExpLevelUpEffectParent) as GameObject;
        ExpLevelUpEffect.SetActive(false);

        // OnEnable registers the event handlers and runs OnShow, which fills the panel from the
        // current pet data; Start then sets the attribute names.
        OnEnable();
        Start();
        UIAnimationUtil.Animation_6(RightPanel, 280f);
        // Update below runs the exp animation, the critical queue and auto training on this frame
        // timer.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void Start()
    {
        // 初始化名字特效
        NGUITools.AddChild(m_NameEffectParent, m_NameEffect);
        // 设置属性名称
        for (int i = 0; i < PetCurAttrName.Length; i++)
        {
            // Name labels come from the dictionary string whose id equals the slot's attribute id;
            // the full-width colon is handed to AdjustLabelXSpace.
            string attrname = StrDictionary.GetClientDictionaryString(PlayerPetData.GetPetAttrId(i));
            UIManager.SetLabel(PetCurAttrName[i], attrname);
            UITool.AdjustLabelXSpace(PetCurAttrName[i], "：");
        }
    }

    /// <summary>
    /// 打开
    /// </summary>
    public override void OnEnable()
    {
        // 注册回调
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePetData, OnUpdatePetData);
        // The server's train reply arrives here with the critical rates, the quick flag and the
        // money spent, and it starts the exp animation.
        CEventManager.Instance.RegisterEvent<List<int>, bool, int>(EEventType.Event_UpdatePetAttr, ShowExpEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdatePetItem);
 
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PetGetNewMount, OnGetNewMount);
 
        // 更新灵石数据
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddPetSoulStone, UpdatePetData);
 
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PetSkillLevelUp, OnSkillLevelUp);
 
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_JumpZuoJiShouHun, ShowPetStonePanel);
 
        // OnShow runs after registration, so events fired by the refresh reach this panel.
        OnShow();
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public override void OnDisable()
    {
        // 取消回调
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePetData, OnUpdatePetData);
        // Each registration in OnEnable has a matching removal here with the same handler and type
        // arguments.
        CEventManager.Instance.UnRegisterEvent<List<int>, bool, int>(EEventType.Event_UpdatePetAttr, ShowExpEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdatePetItem);
 
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PetGetNewMount, OnGetNewMount);
 
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddPetSoulStone, UpdatePetData);
 
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PetSkillLevelUp, OnSkillLevelUp);
 
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_JumpZuoJiShouHun, ShowPetStonePanel);
 
        OnHide();
    }

    /// <summary>
    /// 打开
    /// </summary>
    public void OnShow()
    {
        // UpdatePetData runs first so that OldLevel and OldExp are set before the model and
        // cached-panel logic run.
        UpdatePetData();
        UpdateModel(GetNeedShowModelId());
        OnPetTrainEnable();
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void OnHide()
    {
        for (int i = 0; i < ClickEffect.Length; i++)
        {
            ClickEffect[i].SetActive(false);
        }
        CurLevelUpIndex = -1;
        LevelUpEffect.SetActive(false);
        // The pool is rebuilt from every child of CriticalList, clones included, so sprites hidden
        // mid-tween become reusable.
        m_disable.Clear();
        for (int i = 0; i < CriticalList.childCount; i++)
        {
            Transform item = CriticalList.GetChild(i);
            item.gameObject.SetActive(false);
            m_disable.Add(item.GetComponent<UISprite>());
        }
        for (int i = 0; i < AttrEffect.Length; i++)
        {
            AttrEffect[i].SetActive(false);
        }
        m_showList.Clear();
        // Closing the panel always ends auto training and clears its step and level limits.
        AutoAddExp(false);
        ExpLevelUpEffect.SetActive(false);
    }

    #region 绑定原生组件

    private void InitBind(){
        m_attrlist = this.GetComponent<AttributeList>();

        // Each index has to match the order of m_lstGameObj in the prefab's AttributeList; a
        // shifted index binds the wrong widget or a null component.
        PetName = m_attrlist.m_lstGameObj[0].GetComponent<UISprite>();

        PetFlag = m_attrlist.m_lstGameObj[1].GetComponent<UISprite>();

        FakeTexture = m_attrlist.m_lstGameObj[2].GetComponent<UITexture>();

        PetCurAttrQualityList[0] = m_attrlist.m_lstGameObj[3].GetComponent<UILabel>();

        PetCurAttrQualityList[1] = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();

        PetCurAttrQualityList[2] = m_attrlist.m_lstGameObj[5].GetComponent<UILabel>();

        PetCurAttrQualityList[3] = m_attrlist.m_lstGameObj[6].GetComponent<UILabel>();

        PetNextAttrQualityList[0] = m_attrlist.m_lstGameObj[7].GetComponent<UILabel>();

        PetNextAttrQualityList[1] = m_attrlist.m_lstGameObj[8].GetComponent<UILabel>();

        PetNextAttrQualityList[2] = m_attrlist.m_lstGameObj[9].GetComponent<UILabel>();

        PetNextAttrQualityList[3] = m_attrlist.m_lstGameObj[10].GetComponent<UILabel>();

        AttrEffectParent[0] = m_attrlist.m_lstGameObj[11].transform;

        AttrEffectParent[1] = m_attrlist.m_lstGameObj[12].transform;

        AttrEffectParent[2] = m_attrlist.m_lstGameObj[13].transform;

        AttrEffectParent[3] = m_attrlist.m_lstGameObj[14].transform;

        AttrEffectPrefab = m_attrlist.m_lstGameObj[15];

        LevelUpDesc = m_attrlist.m_lstGameObj[16].GetComponent<UILabel>();

        PetLevel = m_attrlist.m_lstGameObj[17].GetComponent<UILabel>();

        PetExpEffectPrefab = m_attrlist.m_lstGameObj[18];

        PetExpEffectRoot = m_attrlist.m_lstGameObj[19].transform;

        PetCurExp = m_attrlist.m_lstGameObj[20].GetComponent<UISprite>();

        ExpBar = m_attrlist.m_lstGameObj[21].GetComponent<UIProgressBar>();

        PetExpLabel = m_attrlist.m_lstGameObj[22].GetComponent<UILabel>();

        // This item slot is also the template that UpdatePetItem clones into the cost grid.
        PetItem = this.CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[23],true);

        // The cost grid is the parent of the template slot, so the template and its clones are
        // laid out together.
        m_CostItemGrid = m_attrlist.m_lstGameObj[23].transform.parent.GetComponent<UIGrid>();

        PetCurAttrQuality = m_attrlist.m_lstGameObj[24];

        PetNextAttrQuality = m_attrlist.m_lstGameObj[25];

        CurAttrDesc = m_attrlist.m_lstGameObj[26].GetComponent<UILabel>();

        MaxLevelSprite = m_attrlist.m_lstGameObj[27];

        AddButton = m_attrlist.m_lstGameObj[28];

        PetSoulStoneLogic = this.CheckAndAddComp<PetSoulStoneUILogic>(m_attrlist.m_lstGameObj[29],true);

        PetSoulStoneRedPoint = m_attrlist.m_lstGameObj[30];

        PetSkillLevelUpRedPoint = m_attrlist.m_lstGameObj[31];

        RedPoint = m_attrlist.m_lstGameObj[32];

        EffectParent = m_attrlist.m_lstGameObj[33].transform;

        QuickBtn = m_attrlist.m_lstGameObj[34];

        CancleBtn = m_attrlist.m_lstGameObj[35];

        AddExpBtn = m_attrlist.m_lstGameObj[36].GetComponent<UIButton>();

        LeftBtn = m_attrlist.m_lstGameObj[37];

        RightBtn = m_attrlist.m_lstGameObj[38];

        UnLockSprite = m_attrlist.m_lstGameObj[39];

        PetSkillPanel = this.CheckAndAddComp<PetSkillUILogic>(m_attrlist.m_lstGameObj[40]);

        ClickEffectPrefab = m_attrlist.m_lstGameObj[41];

        LevelUpEffectPrefab = m_attrlist.m_lstGameObj[42];

        ExpLevelUpEffectParent = m_attrlist.m_lstGameObj[43].transform;

        ExpLevelUpEffectPrefab = m_attrlist.m_lstGameObj[44];

        ItemDelEffectParent = m_attrlist.m_lstGameObj[45].transform;

        ItemDelEffectPrefab = m_attrlist.m_lstGameObj[46];

        m_PetName = m_attrlist.m_lstGameObj[47].GetComponent<UILabel>();

        m_PetStep = m_attrlist.m_lstGameObj[48].GetComponent<UILabel>();

        m_NameEffect = m_attrlist.m_lstGameObj[49];

        m_NameEffectParent = m_attrlist.m_lstGameObj[50];

        PetCurAttrName[0] = m_attrlist.m_lstGameObj[51].GetComponent<UILabel>();

        PetCurAttrName[1] = m_attrlist.m_lstGameObj[52].GetComponent<UILabel>();

        PetCurAttrName[2] = m_attrlist.m_lstGameObj[53].GetComponent<UILabel>();

        PetCurAttrName[3] = m_attrlist.m_lstGameObj[54].GetComponent<UILabel>();

        LevelUpPanel = m_attrlist.m_lstGameObj[55];

        RightPanel = m_attrlist.m_lstGameObj[56];

        CriticalList = m_attrlist.m_lstGameObj[57].transform;

        CriticalSprite = m_attrlist.m_lstGameObj[58].GetComponent<UISprite>();

        //按钮事件绑定
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnPetSkillBtnClick));

        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnPetSoulStoneBtnClick));

        m_attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(OnLeftBtnClick));

        m_attrlist.m_lstUIButton[3].onClick.Add(new EventDelegate(OnRightBtnClick));

        m_attrlist.m_lstUIButton[4].onClick.Add(new EventDelegate(OnQuickAddExpBtnClick));

        m_attrlist.m_lstUIButton[5].onClick.Add(new EventDelegate(OnAddExpBtnClick));

        m_attrlist.m_lstUIButton[6].onClick.Add(new EventDelegate(OnCancleAutoBtnClick));

        m_attrlist.m_lstUIButton[7].onClick.Add(new EventDelegate(OnClosePetSoulStonePanel));

        m_attrlist.m_lstUIButton[8].onClick.Add(new EventDelegate(OnClosePetSkillPanel));

    }

    #endregion
    /// <summary>
    /// The owner passes in the fake model object and the combat display; until then UpdateModel
    /// returns early because FakeObj is null.
    /// </summary>
    public void Init(FakeObject fake, CombatShow combat)
    {
        FakeObj = fake;
        m_CombatShow = combat;
        m_CombatShow.gameObject.SetActive(true);
        UpdateModel(GetNeedShowModelId());
        // m_CombatNum holds the combat power from the last UpdatePetAttr run, or -1 if that method
        // has not run yet.
        m_CombatShow.SetCombat(m_CombatNum, false, true, 0);
    }


    public override void Update()
    {
        // 更新经验特效
        UpdateExpEffect();
        // 更新暴击提示
        UpdateCritical();
        AutoAddPetExp();
    }

    public override void OnDestroy()
    {
        OnDisable();
    }


    public FakeObject FakeObj;
    public CombatShow m_CombatShow;

    /// <summary>
    /// 点击提示
    /// </summary>
    public void OnShowTipsBtnClick()
    {
        string tips = StrDictionary.GetClientDictionaryString(2553);
        string title = StrDictionary.GetClientDictionaryString(2552);
        HelpTipsUI.OpenWaitBox(tips,title,NGUIText.Alignment.Left);
    }

    /// <summary>
    /// 点击训练宠物
    /// </summary>
    public void OnAddExpBtnClick()
    {
        // A click during the fill animation first completes it: the level-up effect plays if the
        // displayed level was behind, and then the display snaps to the real data.
        if (IsShowExpEffect)
        {
            if (OldLevel < PlayerPetData.Level)
            {
                ShowLevelUpEffect();
            }
            UpdatePetData();
        }

        if (!CanAddExp(false))
        {
            return;
        }

        // Sets a half-second delay on the combat-power value in the shared data pool before the
        // request goes out.
        GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
        // 推送数据到服务器
        Shark.CG_PetAddExp_Ask send = new CG_PetAddExp_Ask();
        NetworkSystem.Instance.SendMessage(send);
        // A single manual train request always turns auto training off.
        AutoAddExp(false);
    }

    /// <summary>
    /// 点击快速训练
    /// </summary>
    public void OnQuickAddExpBtnClick()
    {
        Tab_PetBase data = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (data == null)
        {
            return;
        }
        if (!CanAddExp(true))
        {
            return;
        }

        // Resetting the last currency stops the call on the next line from opening GetCurCostID's
        // currency-switch prompt, even if the CanAddExp check above already set it.
        lastAutoAddExpId = -1;
        if (IsShowExpEffect)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            if (OldLevel < PlayerPetData.Level)
            {
                ShowLevelUpEffect();
            }
            UpdatePetData();
        }


        currentCostId = GetCurCostID();
        // The bind-diamond path uses BindNotic and title 2465; any other result, negative ones
        // included, uses Notic and title 2554.
        if (currentCostId == (int)ShopHelper.ShopItemCostType.BindDiamond)
        {
            DoPetCostLogic(PlayerPetData.BindNotic, 2465);
            return;
        }
        DoPetCostLogic(PlayerPetData.Notic, 2554);
    }

    public void OnCancleAutoBtnClick()
    {
        AutoAddExp(false);
    }

    /// <summary>
    /// Sends one quick train request. The param is the dialog's answer or a value passed by
    /// callers, and it arrives inverted: callers pass !Notic, which leaves the flag as it is, while
    /// true clears the chosen notice flag.
    /// </summary>
    void QuickAddExp(object param)
    {
        Tab_PetBase data = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (data == null)
        {
            return;
        }

        bool IsCanLevelUp = PlayerPetData.IsEnoughPetTrainCostItem(data);
        bool bNot = (bool)param;
        if (currentCostId == (int)ShopHelper.ShopItemCostType.BindDiamond)
        {
            PlayerPetData.BindNotic = !bNot;
        }
        else if (currentCostId == (int)ShopHelper.ShopItemCostType.Diamond)
        {
            PlayerPetData.Notic = !bNot;
        }

        // When the materials are not enough the request is paid with money, so auto training
        // starts and is limited to the current level (AutoAddPetExp stops once the level goes past
        // AutoLevel).
        if (!IsCanLevelUp)
        {
            AutoLevel = PlayerPetData.Level;
            AutoAddExp(true);
        }

        // Besides the 0 and 1 noted here, 2 is used for bind diamonds below.
        byte usemoneytype = 0; //0代表材料，1代表直购
        if (!IsCanLevelUp)
        {
            // The currency is chosen again here, and GetCurCostID may open its switch prompt and
            // stop auto training while doing so.
            int costID = GetCurCostID();

            if (costID == (int)ShopHelper.ShopItemCostType.BindDiamond)
            {
                usemoneytype = 2;
            }
            else if (costID == (int)ShopHelper.ShopItemCostType.Diamond)
            {
                usemoneytype = 1;
                //判断门票是否有领取，如果门票没有领取，那么执行取消药水喂养，打开门票界面
                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
                {
                    OnCancleAutoBtnClick();
                    UIManager.ShowUI(UIInfo.MoneyCostFreeTipUI);
                    return;
                }
            }

        }
        // 推送数据到服务器
        CG_PetAddExp_Ask send = new CG_PetAddExp_Ask();
        // Marks the request as a quick one; ShowExpEffect later receives the quick flag together
        // with the money spent.
        send.IsAutoAddExp = true;
 
        send.UseMoneyType = usemoneytype;
 
        NetworkSystem.Instance.SendMessage(send);
    }

    /// <summary>
    /// 宠物灵石按钮
    /// </summary>
    public void OnPetSoulStoneBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The panel opens on the first pet-type stone that can level up.
        int nid = PetSoulData.GetFirstCanLevelUp((byte)EPetSoulType.Pet);
        PetSoulStoneLogic.ShowPanel((byte)EPetSoulType.Pet, nid);
    }

    private void OnClosePetSoulStonePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        PetSoulStoneLogic.ClosePanel();
    }

    void ShowPetStonePanel(int nId)
    {
        PetSoulStoneLogic.ShowPanel((byte)EPetSoulType.Pet, nId);
    }

    /// <summary>
    /// 宠物技能按钮
    /// </summary>
    public void OnPetSkillBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIAnimationUtil.AddPopUIAnimation(EUIAnimationType.EUAT_UIPopMoveFrom_Defalut, PetSkillPanel.gameObject, false, null);
        // The skill panel is initialised once; later opens only switch its root back on.
        if (PetSkillPanel.IsInited)
        {
            PetSkillPanel.SetRootObjActive(true);
            return;
        }
        PetSkillPanel.ProcessInit(null);
    }

    private void OnClosePetSkillPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        PetSkillPanel.SetRootObjActive(false);
    }

    /// <summary>
    /// 检测是否能够增加经验
    /// </summary>
    /// <returns></returns>
    bool CanAddExp(bool bQuick)
    {
        // Returns whether a train request may be sent; it stops on missing data and opens a
        // follow-up window where one applies.
        if (PlayerPetData == null)
        {
            return false;
        }

        if (PetItem == null)
        {
            return false;
        }

        if (PetItem.Item == null)
        {
            return false;
        }

        Tab_PetBase data = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (data == null)
        {
            return false;
        }

        // With no cost item in the bag, a normal click runs the item's no-item handler and fails.
        // A quick click succeeds only if some currency can pay: -2 means neither is enough and
        // opens the recharge window, and -1 means a missing table row or a prompt that
        // GetCurCostID already opened.
        if (PetItem.Item.ItemCount <= 0)
        {
            if (!bQuick)
            {
                PetItem.BtnOnClickNoneBtn();
                return false;
            }

            int costID = GetCurCostID();
            if (costID < 0)
            {
                if (costID == -2)
                {
                    // 弹出充值界面
                    UIManager.ShowUI(UIInfo.RechargeUI);
                }
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 打开宠物面板
    /// </summary>
    void OnPetTrainEnable()
    {
        // 打开宠物灵石面板
        int cacheUIType = UIManager.GetCacheUIInfo() % 10;
        // Cached UI info packs fields in decimal: type = value % 10, panel = value / 10000, stone
        // id = (value / 10) % 1000. For example, 10230 gives type 0, panel 1 and stone 23, so the
        // soul stone panel opens on stone 23; 20000 opens the skill panel.
        int cacheValue = UIManager.GetCacheUIInfo() / 10000;
        if (cacheUIType == 0)
        {
            if (cacheValue == 1)
            {
                int id = (UIManager.GetCacheUIInfo() / 10) % 1000;
                // A stone id of 0 becomes -1, which is passed on to ShowPanel in place of a real
                // id.
                ShowPetStonePanel(id > 0 ? id : -1);
            }
            else if (cacheValue == 2)//打开宠物技能面板
            {
                OnPetSkillBtnClick();
            }
        }
        else
        {
            // A nonzero type is overwritten with 0 in the cache.
            UIManager.AddCacheUIInfo(0);
        }
    }

    public void OnLeftBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int resId = GetLeftId();
        if (resId < 0)
        {
            return;
        }

        UpdateModel(resId);
    }

    public void OnRightBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int resId = GetRightId();
        if (resId < 0)
        {
            return;
        }

        UpdateModel(resId);
    }

    /// <summary>
    /// Walks Tab_PetMount in table order, skipping EPMUT_UnLockInPetPage entries, and returns the
    /// entry just before the shown mount. It returns -1 when the shown mount is first, and the last
    /// eligible id when the shown mount is not in the list.
    /// </summary>
    int GetLeftId()
    {
        int lastid = -1;
        List<Tab_PetMount> modelList = DataInstance<Shark.Tab_PetMount>.Instance.ListData;

        for (int i = 0; i < modelList.Count; i++)
        {
            if (modelList[i].UnLockType == (int)EPetMountUnlockType.EPMUT_UnLockInPetPage)
            {
                continue;
            }

            if (modelList[i].Id == CurShowModelId)
            {
                break;
            }
            lastid = modelList[i].Id;
        }
        return lastid;
    }

    int GetRightId()
    {
        int newid = -1;
        // Browsing right is allowed only from an active mount, so the user can step at most one
        // mount past the last unlocked one.
        if (!PlayerPetData.IsActiveMount(CurShowModelId))
        {
            return newid;
        }

        bool next = false;
        List<Tab_PetMount> modelList = DataInstance<Shark.Tab_PetMount>.Instance.ListData;

        // Same skipping rule as GetLeftId; after the shown mount is found, the next eligible entry
        // is returned, or -1 if there is none.
        for (int i = 0; i < modelList.Count; i++)
        {
            if (modelList[i].UnLockType == (int)EPetMountUnlockType.EPMUT_UnLockInPetPage)
            {
                continue;
            }

            if (next)
            {
                newid = modelList[i].Id;
                break;
            }

            if (modelList[i].Id == CurShowModelId)
            {
                next = true;
            }
        }
        return newid;
    }

    /// <summary>
    /// 显示经验效果
    /// </summary>
    void ShowExpEffect(List<int> criticalList, bool isQuick, int nMoneyCost)
    {
        // Shows how much money the request cost, using tip 2555 when the current currency is bind
        // diamonds and 2466 otherwise.
        if (nMoneyCost > 0)
        {
            int tips = GetCurCostID() == (int)ShopHelper.ShopItemCostType.BindDiamond ? 2555 : 2466;
            MessageTipManager.ShowTips(tips, nMoneyCost);
        }

        // The animation starts from the displayed level, so its row gives the first bar maximum
        // and speed. Without a row nothing animates.
        PetBaseTable = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(OldLevel);
        if (PetBaseTable == null)
        {
            return;
        }
        IsShowExpEffect = true;
        // 新速度为原来的1.5倍 原来应该为3秒
        Speed = PetBaseTable.Exp * 1.5f;

        // 收集暴击
        m_showList.AddRange(criticalList);

        // A normal click always plays the cost-item use effect. A quick request plays it only when
        // no money was spent and at least ItemDelSpeed seconds have passed since the last one.
        if (!isQuick)
        {
            UpdateCostItemEffect();
        }
        else
        {
            if (nMoneyCost <= 0 && ItemDelEffectTime < Time.time)
            {
                UpdateCostItemEffect();
                ItemDelEffectTime = Time.time + ItemDelSpeed;
            }
        }

        // Normal clicks that do not level up play one of the four click effects in turn; switching
        // it off and on restarts it.
        if (!isQuick && OldLevel >= PlayerPetData.Level)
        {
            CurLevelUpIndex++;
            if (CurLevelUpIndex >= ClickEffect.Length)
            {
                CurLevelUpIndex = 0;
            }

            ClickEffect[CurLevelUpIndex].SetActive(false);
            ClickEffect[CurLevelUpIndex].SetActive(true);
        }
    }

    /// <summary>
    /// 更新经验特效
    /// </summary>
    void UpdateExpEffect()
    {
        // Runs each frame between ShowExpEffect and UpdatePetData, raising OldExp until it matches
        // the real data.
        if (!IsShowExpEffect)
        {
            return;
        }

        if (PetBaseTable == null)
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22023);

        // True while the displayed level is below the real one, so the bar has to fill and roll
        // over at least once more.
        bool IsLevelChanged = OldLevel < PlayerPetData.Level;
        // 增加经验
        OldExp += Mathf.Max(1, Convert.ToInt32(Speed * Time.deltaTime));
        int maxExp = PetBaseTable.Exp;
        // Rollover happens only while a level-up is pending; without one the bar stops at the real
        // experience (see the final check).
        if (IsLevelChanged && OldExp >= maxExp)
        {
            OldExp = 0;
            // OldLevel moves up one level at a time, so UpdatePetAttr and UpdatePetCurExp below
            // show the new level's values.
            OldLevel++;
            ShowLevelUpEffect();
            UpdatePetAttr();
            UpdatePetCurExp();
            if (OldLevel >= PlayerPetData.Level)
            {
                IsLevelChanged = false;
            }
            // Reloads the row and speed for the new displayed level.
            PetBaseTable = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(OldLevel);
            if (PetBaseTable != null)
            {
                Speed = PetBaseTable.Exp * 1.5f;
            }

            ExpLevelUpEffect.SetActive(false);
            ExpLevelUpEffect.SetActive(true);
            // Compares the previous level's row with the new one and flashes each attribute slot
            // whose value rose.
            Tab_PetBase curData = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(OldLevel - 1);
            if (curData != null)
            {
                for (int i = 0; i < 4; i++)
                {
                    int oldValue = PlayerPetData.GetPetAttrValueByIndex(i, curData);
                    int difValue = PlayerPetData.GetPetAttrValueByIndex(i, PetBaseTable) - oldValue;
                    if (difValue > 0)
                    {
                        AttrEffect[i].SetActive(false);
                        AttrEffect[i].SetActive(true);
                    }
                }
            }
        }

        // No row for the new level means the table has ended, so the animation stops and the
        // display snaps to the real data.
        if (PetBaseTable == null)
        {
            UpdatePetData();
            return;
        }
        // maxExp still holds the row read before any rollover this frame, so right after a
        // level-up the bar shows 0.
        float barValue = (float)OldExp / (float)maxExp;
        barValue = Mathf.Clamp01(barValue);
        ExpBar.Set(barValue);
        if (m_lastExp != OldExp)
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("[FBFFFF]");
            sb.Append(OldExp);
            sb.Append("[B8D7FF]");
            sb.Append("/");
            sb.Append(PetBaseTable.Exp);
            string expstr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(PetExpLabel, expstr);

            m_lastExp = OldExp;
        }
        // The effect follows the bar's fill edge. For example, minWidth 20, width 420 and bar 0.5
        // place it at x = 20 + 400 × 0.5 = 220.
        PetExpEffect.transform.localPosition = new Vector3((PetCurExp.minWidth + (PetCurExp.width - PetCurExp.minWidth) * barValue), 0f, 0f);
        PetExpEffect.SetActive(barValue > float.Epsilon);
        // Once the display is on the real level and at or above the real experience, UpdatePetData
        // snaps the values and ends the animation.
        if (!IsLevelChanged && OldExp >= PlayerPetData.Exp)
        {
            // 关闭特效
            UpdatePetData();
        }
    }

    void UpdateCostItemEffect()
    {
        // Plays the item-use effect on each child of the cost grid, lasting 2000 as passed to
        // CreateEffect.
        for (int i = 0; i < m_CostItemGrid.transform.childCount; i++)
        {
            Transform item = m_CostItemGrid.transform.GetChild(i);
            if (item != null)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", item.gameObject, 0, "WS_UI_djshiyong_01", 2000, null);
            }
        }
    }



    void OnSkillLevelUp(int nId)
    {
        UpdateRedPoint();
    }

    /// <summary>
    /// 更新宠物数据
    /// </summary>
    void OnUpdatePetData()
    {
        // When the server's level is above the displayed one, the level-up effect plays and each
        // attribute that grows between the two levels' rows flashes.
        int newLevel = PlayerPetData.Level;
        if (newLevel > OldLevel)
        {
            ExpLevelUpEffect.SetActive(false);
            ExpLevelUpEffect.SetActive(true);

            Tab_PetBase curData = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(newLevel);
            Tab_PetBase oldData = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(OldLevel);
            if (curData != null && oldData != null)
            {
                for (int i = 0; i < 4; i++)
                {
                    int oldValue = PlayerPetData.GetPetAttrValueByIndex(i, oldData);
                    int difValue = PlayerPetData.GetPetAttrValueByIndex(i, curData) - oldValue;
                    if (difValue > 0)
                    {
                        AttrEffect[i].SetActive(false);
                        AttrEffect[i].SetActive(true);
                    }
                }
            }
        }
        // The snap that follows also cancels any fill animation still running.
        UpdatePetData();
    }

    /// <summary>
    /// 更新宠物数据
    /// </summary>
    void UpdatePetData()
    {
        if (PlayerPetData == null)
        {
            return;
        }

        // Copying the real values into the displayed ones and clearing IsShowExpEffect ends the
        // fill animation.
        OldLevel = PlayerPetData.Level;
        OldExp = PlayerPetData.Exp;
        IsShowExpEffect = false;
        if (DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level) == null)
        {
            return;
        }

        UpdatePetAttr();
        UpdatePetCurExp();
        UpdatePetItem();
        // Applies the current auto state to the buttons again; when auto is on, its step and level
        // limits are kept.
        AutoAddExp(IsAutoAddExp);
    }

    /// <summary>
    /// 更新升级需要的物品
    /// </summary>
    void UpdatePetItem()
    {
        if (PlayerPetData == null)
        {
            return;
        }
        Tab_PetBase data = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (data == null || m_CostItemGrid == null)
        {
            return;
        }
        // Slot 0 is always the main cost item with a need count of 1; slot 1 is used only when the
        // row has an ore item with a positive count.
        int i = 0;
        GameObject go;
        int ItemCostId = data.ItemID;
        int ItemCostCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ItemCostId);
        CItem tempCItem = new CItem();
        {
            go = UITool.GetOrCreateGo(i, m_CostItemGrid.transform, PetItem.gameObject);
            tempCItem.ItemId = ItemCostId;
            tempCItem.ItemCount = ItemCostCount;
            UIItemCtrl uIItemCtrl = this.CheckAndAddComp<UIItemCtrl>(go, true);
            uIItemCtrl.SetNeedCount(1);
            uIItemCtrl.ChangeItem(tempCItem, m_petItemCtrlBitNum);
            uIItemCtrl.SetBtnOnClickNoneBtn();
            i++;
        }

        if (data.ItemOreID > 0 && data.ItemOreCount > 0)
        {
            go = UITool.GetOrCreateGo(i, m_CostItemGrid.transform, PetItem.gameObject);
            // The same CItem is reused for the ore slot, so it is cleaned up before new values go
            // in.
            tempCItem.CleanUp();
            tempCItem.ItemId = data.ItemOreID;
            tempCItem.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.ItemOreID);
            UIItemCtrl uIItemCtrl = this.CheckAndAddComp<UIItemCtrl>(go, true);
            uIItemCtrl.SetNeedCount(data.ItemOreCount);
            uIItemCtrl.ChangeItem(tempCItem, m_petItemCtrlBitNum);
            uIItemCtrl.SetBtnOnClickNoneBtn();
            i++;
        }
        // Hides grid children from index i on, so a level without ore shows one slot.
        UITool.SetChildActiveFalse(i, m_CostItemGrid.transform);
        m_CostItemGrid.Reposition();

        UpdateLevelUpDesc();
        UpdateRedPoint();
    }

    void UpdateRedPoint()
    {
        RedPoint.SetActive(PlayerPetData.CanShowLevelUpRedPoint());
        PetSoulStoneRedPoint.SetActive(PetSoulData.CanShowRedPoint((byte)EPetSoulType.Pet));
        PetSkillLevelUpRedPoint.SetActive(PlayerPetData.CanShowSkillLevelUpRedPoint());
    }

    void UpdatePetCurExp()
    {
        // Everything here uses the displayed level, not the real one, so the bar follows the
        // animation.
        Tab_PetBase data = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(OldLevel);
        if (data == null)
        {
            return;
        }
        int maxExp = data.Exp;
        int exp = OldExp;
        float barValue = (float)exp / (float)maxExp;
        barValue = Mathf.Clamp01(barValue);
        ExpBar.Set(barValue);
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("[FBFFFF]");
        sb.Append(exp);
        sb.Append("/");
        sb.Append("[B8D7FF]");
        sb.Append(maxExp);
        string expstr = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(PetExpLabel, expstr);

        PetExpEffect.transform.localPosition = new Vector3((PetCurExp.minWidth + (PetCurExp.width - PetCurExp.minWidth) * barValue), 0f, 0f);
        PetExpEffect.SetActive(barValue > float.Epsilon);
        UIManager.SetLabel(PetLevel, "Lv." + data.Level.ToString());
        UpdateLevelUpDesc();

        // A missing next-level row means the top level: the bar is full, the effect sits at the
        // right end and the exp label is hidden.
        data = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(OldLevel + 1);

        if (data == null)
        {
            ExpBar.Set(1f);
            PetExpEffect.transform.localPosition = new Vector3((float)PetCurExp.width, 0f, 0f);
            PetExpEffect.SetActive(true);
            PetExpLabel.gameObject.SetActive(false);
        }
    }

    void UpdatePetAttr()
    {
        Tab_PetBase data = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(OldLevel);
        if (data == null)
        {
            return;
        }

        string attrname = StrDictionary.GetClientDictionaryString(2462);
        float power = 0;
        //设置战斗力
        for (int i = 0; i < PetCurAttrQualityList.Length; i++)
        {
            // Displayed value = the level row's value plus the soul stone bonus for the same
            // attribute.
            long num = PlayerPetData.GetPetAttrValueByIndex(i, data) + GetPetSoulStoneData(i);
            UIManager.SetLabel(PetCurAttrQualityList[i], num.ToString());
            // Combat power is the sum of value × ratio, with the ratio looked up by attribute id.
            // For example, values 100 and 50 with ratios 2 and 1.5 give 275.
            power += num * DataInstance<Shark.Tab_AttrPowerBase>.Instance.GetDataById(PlayerPetData.GetPetAttrId(i)).Ratio;
        }

        m_CombatNum = (long)power;
        if (m_CombatShow != null)
        {
            m_CombatShow.SetCombat((long)power);
        }
        //设置下一级
        Tab_PetBase nextData = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(OldLevel + 1);
        if (nextData != null)
        {
            // A next-level row whose Step has no Tab_PetMount row is shown like the top level: no
            // preview, the max sprite on, and the train controls hidden.
            if (DataInstance<Tab_PetMount>.Instance.GetDataById(nextData.Step) == null)
            {
                PetNextAttrQuality.SetActive(false);
                MaxLevelSprite.SetActive(true);
                AddButton.SetActive(false);
                LevelUpPanel.SetActive(false);
            }
            else
            {
                for (int i = 0; i < PetNextAttrQualityList.Length; i++)
                {
                    int num = PlayerPetData.GetPetAttrValueByIndex(i, nextData) - PlayerPetData.GetPetAttrValueByIndex(i, data);
                    // When a gain label becomes visible for the first time, all four label tweens
                    // restart from 0 so they stay in step with each other.
                    if (!PetNextAttrQualityList[i].gameObject.activeSelf && num > 0)
                    {
                        PetNextAttrQualityList[i].gameObject.SetActive(true);
                        for (int j = 0; j < PetNextAttrQualityList.Length; j++)
                        {
                            TweenPosition tween = PetNextAttrQualityList[j].transform.GetChild(0).GetComponent<TweenPosition>();
                            tween.enabled = false;
                            tween.tweenFactor = 0;
                            tween.enabled = true;
                        }
                    }
                    else
                    {
                        PetNextAttrQualityList[i].gameObject.SetActive(num > 0);
                    }

                    // Only positive gains change the text; labels for other gains are hidden
                    // above.
                    if (num > 0)
                    {
                        UIManager.SetLabel(PetNextAttrQualityList[i], "+" + num.ToString());
                    }
                }

                if (nextData.Step > data.Step)
                {
                    string desc = StrDictionary.GetClientDictionaryString(2463);
                }

                LevelUpPanel.SetActive(true);
            }
        }
        else
        {
            PetNextAttrQuality.SetActive(false);
            MaxLevelSprite.SetActive(true);
            AddButton.SetActive(false);
            LevelUpPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Adds up, over the player's pet-type soul stones, AttrList[j] × stone level for each entry
    /// whose AttrIDList[j] matches the slot's attribute. For example, a level 3 stone giving 5 of
    /// that attribute adds 15. An attribute id below 0 gives 0.
    /// </summary>
    long GetPetSoulStoneData(int nIndex)
    {
        int attrId = PlayerPetData.GetPetAttrId(nIndex);
        if (attrId < 0)
        {
            return 0;
        }
        long num = 0;
        for (int i = 0; i < PetSoulData.PetSoulStoneList.Count; i++)
        {
            SMDPetSoulStoneUnit data = PetSoulData.PetSoulStoneList[i];
            Tab_PetSoulStone dataById = DataInstance<Shark.Tab_PetSoulStone>.Instance.GetDataById(data.Id);
            if (dataById == null)
            {
                continue;
            }

            if (dataById.Type != (byte)EPetSoulType.Pet)
            {
                continue;
            }

            for (int j = 0; j < dataById.AttrIDList.Count; j++)
            {
                if (dataById.AttrIDList[j] == attrId)
                {
                    num += dataById.AttrList[j] * data.Level;
                }
            }

        }

        return num;
    }

    void UpdateLevelUpDesc()
    {
        Tab_PetBase data = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(OldLevel);
        if (data == null)
        {
            return;
        }

        int nextLevel = -1;
        int nowStep = data.Step;
        int checkLevel = OldLevel + 1;
        // Scans forward from the next level until a row with a higher Step or the end of the
        // table. For example, OldLevel 18 at step 2 and level 20 at step 3 give nextLevel 20, so
        // the label shows 2 levels left.
        while (true)
        {
            Tab_PetBase checkData = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(checkLevel);
            if (checkData == null)
            {
                break;
            }
            if (checkData.Step > nowStep)
            {
                nextLevel = checkLevel;
                break;
            }

            checkLevel++;
        }
        if (nextLevel <= 0)
        {
            LevelUpDesc.gameObject.SetActive(false);
        }
        else
        {
            LevelUpDesc.gameObject.SetActive(true);
            UIManager.SetLabel(LevelUpDesc, StrDictionary.GetClientDictionaryString(2461, nextLevel - OldLevel));
        }
    }

    /// <summary>
    /// Returns the last active mount in table order, or -1 if none is active; the continue has no
    /// effect on the loop.
    /// </summary>
    int GetNeedShowModelId()
    {
        int nTarget = -1;
        List<Tab_PetMount> modelList = DataInstance<Shark.Tab_PetMount>.Instance.ListData;

        for (int i = 0; i < modelList.Count; i++)
        {
            if (PlayerPetData.IsActiveMount(modelList[i].Id))
            {
                nTarget = modelList[i].Id;
                continue;
            }
        }

        return nTarget;
    }

    /// <summary>
    /// 更新坐骑模型
    /// </summary>
    /// <param name="nId">坐骑id</param>
    void UpdateModel(int nId)
    {
        // The id is stored before it is checked, so browsing and the unlock sprite use it even
        // when it has no row.
        CurShowModelId = nId;
        Tab_PetMount data = DataInstance<Shark.Tab_PetMount>.Instance.GetDataById(nId);

        if (data == null)
        {
            return;
        }
        if (FakeObj == null)
        {
            return;
        }

        // The model is rebuilt only when the fake object has no model loaded or holds a different
        // fake-object id; otherwise only the labels change.
        if ((FakeObj!=null && FakeObj.FakeObjectById == null) || FakeObj.FakeObjectById.Id != data.FakeObjID)
        {
            FakeObj.initFakeObject(
                data.FakeObjID,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer,-1,-1,-1,-1,-1,-1,-1, EFakeObjActivityAvatarType.Type_UIShow);
            FakeObj.PlayLeisureAnim(true);
        }

        UIManager.SetSprite(PetName, data.NameSprite);
        UIManager.SetLabel(m_PetName, data.Name);
        UIManager.SetLabel(m_PetStep, data.UnlockStep);

        UnLockSprite.SetActive(!PlayerPetData.IsActiveMount(CurShowModelId));
        // Ids of 0 or less count as no neighbour, so the arrow is hidden.
        LeftBtn.SetActive(GetLeftId() > 0);
        RightBtn.SetActive(GetRightId() > 0);
    }

    /// <summary>
    /// 获得新的宠物
    /// </summary>
    /// <param name="nMountId">坐骑id</param>
    void OnGetNewMount(int nMountId)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23013);
        // The id stays stored until the new-mount window closes; ShowLevelUpEffect reads it to
        // skip the level-up effect.
        UnLockId = nMountId;
        ShowGetNewMountPanel();
    }

    void ShowGetNewMountPanel()
    {
        if (UnLockId < 0)
        {
            return;
        }

        // The id is copied into a local so the window callback fires the event with this value
        // even if UnLockId changes before the window opens.
        int nMountId = UnLockId;
        UIManager.ShowUI(UIInfo.PetGetNewPetUI, (bool b, object[] param) =>
        {
            CEventManager.Instance.FireEvent<int, GetNewModelType, GetNewModelUILogic.VoidDel>(EEventType.Event_ShowGetNewModelUI, nMountId, GetNewModelType.NewModel_Mount, OnGetNewPetUIClose);
        });
        // Switches the view to the newest active mount, which now includes the unlocked one.
        UpdateModel(GetNeedShowModelId());
    }

    /// <summary>
    /// 获得新坐骑界面关闭
    /// </summary>
    public void OnGetNewPetUIClose()
    {
        // The unlocked mount id is sent as Index to CG_PetSetSelMountIdx_Ask.
        CG_PetSetSelMountIdx_Ask data = new CG_PetSetSelMountIdx_Ask();
        data.Index = UnLockId;
        NetworkSystem.Instance.SendMessage(data);
        //向服务器发送默认使用新的坐骑索引
        UnLockId = -1;
    }


    void UpdateCritical()
    {
        if (m_showList.Count <= 0)
        {
            return;
        }
        // Shows at most one critical sprite per Delay seconds, popping the oldest queued rate.
        if (playTime > Time.time)
        {
            return;
        }

        UISprite temp = null;
        if (m_disable.Count > 0)
        {
            temp = m_disable[0];
            m_disable.RemoveAt(0);
        }
        else
        {
            // With the pool empty, the template is cloned under CriticalList and named by the
            // child count, which already includes the new clone.
            temp = GameObject.Instantiate(CriticalSprite.gameObject, CriticalList).GetComponent<UISprite>();
            temp.name = CriticalList.childCount.ToString();
        }
        temp.gameObject.SetActive(true);
        UIPlayTween play = temp.GetComponent<UIPlayTween>();
        if (play != null)
        {
            play.Play(true);
        }

        int rate = m_showList[0];
        // 暴击评级
        UIManager.SetSprite(temp, rate + "Rate");

        playTime = Time.time + Delay;
        m_showList.RemoveAt(0);
    }

    /// <summary>
    /// 动画结束
    /// </summary>
    /// <param name="sprite"></param>
    public void OnPlayTweenFinish(UISprite sprite)
    {
        // Puts a sprite back into the pool that UpdateCritical draws from and hides it.
        m_disable.Add(sprite);
        sprite.gameObject.SetActive(false);
    }



    GameObject PetExpEffect;
    GameObject LevelUpEffect;
    GameObject ExpLevelUpEffect;
    GameObject ItemDelEffect;
    /// <summary>
    /// 显示升级特效
    /// </summary>
    void ShowLevelUpEffect()
    {

        GameManager.gameManager.SoundManager.PlaySoundEffect(23012);
        // The sound always plays; only the visual effect is skipped below.
        if (UnLockId >= 0)//当请求新坐骑成功，此时显示了获取新坐骑表现界面，此时不播放升级特效
        {
            Tab_PetMount mountData = DataInstance<Shark.Tab_PetMount>.Instance.GetDataById(UnLockId);
            if (mountData != null)
            {
                // Skipped when the pending unlocked mount unlocks through pet level and its first
                // parameter equals the displayed level, because the new-mount window is showing.
                if (mountData.UnLockType==(int)EPetMountUnlockType.EPMUT_PetLevel &&  mountData.UnLockParamList[0] == OldLevel)
                {
                    return;
                };
            }
        }
        LevelUpEffect.SetActive(false);
        LevelUpEffect.SetActive(true);
    }

    /// <summary>
    /// 自动进阶
    /// </summary>
    void AutoAddPetExp()
    {
        // Runs every frame while auto is on and sends one quick request per frame that passes all
        // the checks below.
        if (!IsAutoAddExp)
        {
            return;
        }

        Tab_PetBase data = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (data == null)
        {
            return;
        }

        // At the top level nothing is sent, and the auto state is left unchanged.
        if (DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level + 1) == null)
        {
            return;
        }

        // Step-limited auto, started by DoPetCostLogic, ends once the pet's step passes the
        // starting step.
        if (AutoStep > 0 && data.Step > AutoStep)
        {
            AutoAddExp(false);
            return;
        }

        // Level-limited auto, started by paid QuickAddExp, ends once the level passes the starting
        // level.
        if (AutoLevel > 0 && PlayerPetData.Level > AutoLevel)
        {
            AutoAddExp(false);
            return;
        }

        // Step-limited auto runs only on materials and ends when they run out.
        if (!PlayerPetData.IsEnoughPetTrainCostItem(data) && AutoStep > 0)
        {
            AutoAddExp(false);
            return;
        }

        currentCostId = GetCurCostID();
        // Level-limited auto ends when no currency can pay, including after GetCurCostID opened
        // its switch prompt.
        if (AutoLevel > 0 && currentCostId < 0)
        {
            AutoAddExp(false);
            return;
        }
        if (currentCostId == (int)ShopHelper.ShopItemCostType.BindDiamond)
        {
            // The notice flag is passed inverted, so QuickAddExp leaves it unchanged.
            QuickAddExp(!PlayerPetData.BindNotic);
            return;
        }
        QuickAddExp(!PlayerPetData.Notic);
    }

    /// <summary>
    /// 设置自动进阶状态
    /// </summary>
    void AutoAddExp(bool bActive)
    {
        IsAutoAddExp = bActive;
        if (!bActive)
        {
            // Turning auto off clears both limits; callers that turn it on set AutoStep or
            // AutoLevel just before the call.
            AutoStep = -1;
            AutoLevel = -1;
        }

        // While auto runs, the train button is disabled and the quick button is replaced by the
        // cancel button.
        AddExpBtn.isEnabled = !IsAutoAddExp;
        QuickBtn.SetActive(!IsAutoAddExp);
        CancleBtn.SetActive(IsAutoAddExp);
    }

    /// <summary>
    /// Chooses a currency for one train. Bind diamonds are used if they cover the main item's price
    /// plus the ore's positive price; otherwise the row's MoneyType is tried. It returns -2 if
    /// neither is enough. For example, 80 bind diamonds against prices 50 + 30 chooses bind
    /// diamonds, while 79 falls through to MoneyType.
    /// </summary>
    int GetCurCostID()
    {
        Tab_PetBase data = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (data == null)
        {
            lastAutoAddExpId = -1;
            return -1;
        }
        long money = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((byte)ShopHelper.ShopItemCostType.BindDiamond);
        int cost = ShopHelper.GetItemMoneyCost(data.ItemID, (int)ShopHelper.ShopItemCostType.BindDiamond);
        if (data.ItemOreID > 0 && data.ItemOreCount > 0)
        {
            int orePrice = ShopHelper.GetItemMoneyCost(data.ItemOreID, (int)ShopHelper.ShopItemCostType.BindDiamond);
            if (orePrice > 0)
            {
                cost += orePrice;
            }
        }
        if (money < cost)
        {
            money = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(data.MoneyType);
            cost = ShopHelper.GetItemMoneyCost(data.ItemID, data.MoneyType);
            if (data.ItemOreID > 0 && data.ItemOreCount > 0)
            {
                int orePrice = ShopHelper.GetItemMoneyCost(data.ItemOreID, data.MoneyType);
                if (orePrice > 0)
                {
                    cost += orePrice;
                }
            }
            if (money < cost)
            {
                lastAutoAddExpId = -2;
                return -2;
            }
            else
            {
                // Switching from bind diamonds to the other currency while Notic is on opens a
                // confirm box (confirming calls QuickAddExp with currentCostId already set), stops
                // auto, and returns -1 so this round sends nothing.
                if (PlayerPetData.Notic && lastAutoAddExpId == (int)ShopHelper.ShopItemCostType.BindDiamond)
                {
                    string content = StrDictionary.GetClientDictionaryString(2464);
                    string title = StrDictionary.GetClientDictionaryString(2554);
                    string btnTitle = StrDictionary.GetClientDictionaryString(2471);
                    currentCostId = data.MoneyType;
                    MessageBoxLogic.OpenOptionOkCancelBox(title, content, QuickAddExp, null, btnTitle, NGUIText.Alignment.Center);
                    AutoAddExp(false);
                    lastAutoAddExpId = -1;
                    return -1;
                }
                lastAutoAddExpId = data.MoneyType;
                return data.MoneyType;
            }

        }
        lastAutoAddExpId = (int)ShopHelper.ShopItemCostType.BindDiamond;
        return (int)ShopHelper.ShopItemCostType.BindDiamond;
    }
    /// <summary>
    /// With the notice flag on and too few materials, a confirm box asks before paying; otherwise
    /// one quick request is sent right away. If the materials are enough, step-limited auto starts
    /// at the current step, so training repeats until the step rises or the materials run out.
    /// </summary>
    private void DoPetCostLogic(bool notic, int txId)
    {
        Tab_PetBase data = DataInstance<Shark.Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (data == null)
        {
            return;
        }

        bool IsCanLevelUp = PlayerPetData.IsEnoughPetTrainCostItem(data);
        if (notic && !IsCanLevelUp)
        {
            string content = StrDictionary.GetClientDictionaryString(2464);
            string title = StrDictionary.GetClientDictionaryString(txId);
            string btnTitle = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(title, content, QuickAddExp, null, btnTitle, NGUIText.Alignment.Center);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        QuickAddExp(!notic);

        if (IsCanLevelUp)
        {
            AutoStep = data.Step;
            AutoAddExp(true);
        }

    }
}
