/*
 * Drives a panel that shows one item's QiLing attributes, cost items and combat power, and sends a
 * QiLing request to the server. Awake binds the prefab references, creates the combat display and
 * subscribes to two events that both carry an item id. The init event stores that id in CurId and
 * fills the panel from LingBaoData plus the Tab_LingBaoBase, Tab_LingBaoType and Tab_LingBaoQiLing
 * tables. The success event redraws the same parts and then plays effects. The button handler
 * checks the cost against m_QiLingConfig and sends CurId, so it depends on the init event having
 * run first. Attribute rates are integers out of 10000, and 10000 counts as full.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Shark;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class LingBaoQiLing : ComponentBase
{
    private GameObject m_QiLingItem;
    private GameObject m_QiLingGo;
    private GameObject m_MaxLevelSprite;
    private GameObject m_FakeObjEffectParent;
    private GameObject m_combatPrearfab;
    private GameObject m_combatRoot;
    private UILabel m_LingBaoLevel;
    private UILabel m_InfoLabel;
    private UILabel m_LingBaoName;
    private UITexture m_TexFakeObj;
    private UITexture m_BgTexture;
    private UIButton m_QiLingBtn;
    private UIGrid m_QiLingItemGrid;
    /// <summary>
    /// One anchor per attribute row, filled from object slots 5 to 8; SetEffect indexes it by the
    /// position of the attribute in the unit's list.
    /// </summary>
    private GameObject[] m_EffectPoints = new GameObject[4];
    /// <summary>
    /// Item id from the latest init event; OnQiLingBtnClick sends it, and success events do not
    /// change it.
    /// </summary>
    private int CurId;
    private const string m_LockColor = "818181";
    private const string m_BaseNameColor = "B8D7FF";
    private const string m_BaseAttrColor = "FBFFFF";
    private const string m_UnLockColor_White = "FFFFFF";
    private const string m_UnLockColor_Blue = "53C7FF";
    private const string m_UnLockColor_Purple = "FC70FF";
    private const string m_UnLockColor_Orange = "FAB76A";
    private const string m_UnLockColor_Red = "FF5D6B";
    private const string EFFECT_NAME_HENGXIAN = "WS_UI_shuxingtisheng_01_small_tip";
    private const string EFFECT_NAME_ITEM = "WS_UI_lingbao_02";
    private UILabel[] m_QiLingAttrNames = new UILabel[4];
    private UILabel[] m_QiLingAttrValues = new UILabel[4];
    private UILabel[] m_QiLingAttrRates = new UILabel[4];
    private CombatShow m_combatShow;
    private UICommonTitle m_title;
    /// <summary>
    /// Per attribute row, set once that row's rate has reached 10000, so SetEffect stops playing
    /// the bar effect for it; nothing in this class clears it.
    /// </summary>
    private bool[] m_MaxRate = new bool[4];
    /// <summary>
    /// Computed once in Awake and passed to every cost item's ChangeItem.
    /// </summary>
    private int bitNum;
    /// <summary>
    /// QiLing table row for the shown item's type, cached so the click handler can check the cost;
    /// it stays null until a panel fill gets past all its lookups.
    /// </summary>
    private Tab_LingBaoQiLing m_QiLingConfig;
    private LingBaoData LingBaoData => GameManager.gameManager.PlayerDataPool.LingBaoData;

    /// <summary>
    /// Inspector binding must run before Init, because Init uses m_QiLingGo, m_MaxLevelSprite,
    /// m_InfoLabel and the combat objects bound there.
    /// </summary>
    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(11300);
        InitInspector();
        Init();
        OnEnable();
    }

    /// <summary>
    /// Relies on a fixed slot layout in the prefab's attribute lists: objects 0 to 10; labels 0 to
    /// 3 as names, 4 to 7 as values, 8 to 11 as rates, then 12 to 14 as level, item name and info;
    /// textures 0 and 1; button 0. Reordering those lists breaks the binding.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        List<UILabel> lstLabel = attrList.m_lstLabel;
        List<UISprite> lstSprite = attrList.m_lstSprite;
        List<UITexture> lstTexture = attrList.m_lstTexture;
        List<UIButton> lstUIButton = attrList.m_lstUIButton;
        m_QiLingItem = lstGameObj[0];
        // The grid is the template's parent, and SetQiLingBtn clones cost items under it.
        m_QiLingItemGrid = m_QiLingItem.transform.parent.GetComponent<UIGrid>();
        m_QiLingGo = lstGameObj[1];
        m_MaxLevelSprite = lstGameObj[2];
        m_combatPrearfab = lstGameObj[3];
        m_FakeObjEffectParent = lstGameObj[4];
        for (int i = 0; i < m_EffectPoints.Length; i++)
        {
            m_EffectPoints[i] = lstGameObj[5 + i];
        }
        m_combatRoot = lstGameObj[9];
        m_title = CheckAndAddComp<UICommonTitle>(lstGameObj[10]);
        // 380 is the same number OnCloseBtnClick passes to UIManager.CloseUI.
        m_title.Init(380, bShowCurrency: true, isShowHelpBtn: false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        for (int j = 0; j < m_QiLingAttrNames.Length; j++)
        {
            m_QiLingAttrNames[j] = lstLabel[j];
        }
        for (int k = 0; k < m_QiLingAttrValues.Length; k++)
        {
            m_QiLingAttrValues[k] = lstLabel[m_QiLingAttrNames.Length + k];
        }
        for (int l = 0; l < m_QiLingAttrRates.Length; l++)
        {
            m_QiLingAttrRates[l] = lstLabel[m_QiLingAttrNames.Length + m_QiLingAttrValues.Length + l];
        }
        m_LingBaoLevel = lstLabel[12];
        m_LingBaoName = lstLabel[13];
        m_InfoLabel = lstLabel[14];
        m_TexFakeObj = lstTexture[0];
        m_BgTexture = lstTexture[1];
        m_QiLingBtn = lstUIButton[0];
        m_QiLingBtn.onClick.Add(new EventDelegate(OnQiLingBtnClick));
    }

    /// <summary>
    /// Both handlers take the item id as their int payload; OnDisable removes exactly these two
    /// registrations.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoQiLingInit, InitShow);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoQiLingSuccess, OnQiLingSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoQiLingInit, InitShow);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoQiLingSuccess, OnQiLingSuccess);
    }

    /// <summary>
    /// Unregisters first so that no later event reaches the fields cleared below, and resets the
    /// combat flag that Init turned on.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        GameManager.gameManager.PlayerDataPool.IsShowCombatInTipLayer = false;
        m_QiLingGo = null;
        m_MaxLevelSprite = null;
        m_FakeObjEffectParent = null;
        m_EffectPoints = null;
        m_LingBaoLevel = null;
        m_InfoLabel = null;
        m_QiLingAttrNames = null;
        m_QiLingAttrValues = null;
        m_QiLingAttrRates = null;
        m_LingBaoName = null;
        m_TexFakeObj = null;
        m_QiLingBtn = null;
    }

    /// <summary>
    /// Both state objects stay hidden until an init event supplies data. The combat prefab is
    /// cloned under m_combatRoot, and its CombatShow is what SetCombatPower writes to.
    /// </summary>
    private void Init()
    {
        m_QiLingGo.SetActive(value: false);
        m_MaxLevelSprite.SetActive(value: false);
        m_InfoLabel.text = StrDictionary.GetClientDictionaryString(25224);
        GameManager.gameManager.PlayerDataPool.IsShowCombatInTipLayer = true;
        GameObject go = NGUITools.AddChild(m_combatRoot, m_combatPrearfab, isRefreshUI: false);
        m_combatShow = CheckAndAddComp<CombatShow>(go);
    }

    private void InitShow(int nId)
    {
        CurId = nId;
        InitLingBaoPanel(nId);
    }

    /// <summary>
    /// Resolves the data chain: the unit by id, the base row by the unit id, the type row by the
    /// unit id divided by 10 (for example 1234 gives 123), and the QiLing row by the base row's
    /// Type. Any miss returns and leaves the panel as it was. Only this path loads the background
    /// and sets the name; after that it runs the same refresh steps as OnQiLingSuccess.
    /// </summary>
    private void InitLingBaoPanel(int nId)
    {
        SMDLingBaoUnit lingBaoUnitById = LingBaoData.GetLingBaoUnitById(nId);
        if (lingBaoUnitById == null)
        {
            return;
        }
        Tab_LingBaoBase dataById = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(lingBaoUnitById.Id);
        if (dataById == null)
        {
            return;
        }
        Tab_LingBaoType dataById2 = DataInstance<Tab_LingBaoType>.Instance.GetDataById(lingBaoUnitById.Id / 10);
        if (dataById2 == null)
        {
            return;
        }
        Tab_LingBaoQiLing dataById3 = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(dataById.Type);
        if (dataById3 == null)
        {
            return;
        }
        m_QiLingConfig = dataById3;
        // The background texture loads through the asset bundle manager's queue, so it may appear
        // after the rest of the panel.
        LoadTask task = new TexutrueLoadTask("Texture/LingBao/" + dataById2.BgSpriteName, m_BgTexture, null);
        GameManager.gameManager.ABManager.AddLoadTask(task);
        m_LingBaoName.text = dataById.Name;
        SetQiLingGo(lingBaoUnitById);
        SetCombatPower(lingBaoUnitById.Id);
        SetQiLingBtn(dataById3);
        SetLingBaoLevel(lingBaoUnitById.Level);
        SetQiLingAttr(lingBaoUnitById.Id);
        SetBigIcon(dataById.Type);
    }

    private void SetCombatPower(int nId)
    {
        long qiLingCombatPower = LingBaoData.GetQiLingCombatPower(nId, true);
        m_combatShow.SetCombat(qiLingCombatPower, bPlaySound: false, bPlayTween: true);
    }

    /// <summary>
    /// Walks ItemIdList and ItemCountList in parallel, so the count list must be at least as long.
    /// Entries with a negative id or a count of zero or less are skipped, and valid ones are packed
    /// into child slots 0 to num-1, reusing or creating them from the template. For example, ids
    /// [A, -1, B] with counts [2, 5, 1] fill two slots. Each slot shows the backpack count against
    /// the needed count, and the button is enabled only when LingBaoData reports the cost as
    /// covered.
    /// </summary>
    private void SetQiLingBtn(Tab_LingBaoQiLing vData)
    {
        if (vData == null || m_QiLingItemGrid == null)
        {
            return;
        }
        int num = 0;
        for (int i = 0; i < vData.ItemIdList.Count; i++)
        {
            int num2 = vData.ItemIdList[i];
            int num3 = vData.ItemCountList[i];
            if (num2 >= 0 && num3 > 0)
            {
                GameObject orCreateGo = UITool.GetOrCreateGo(num, m_QiLingItemGrid.transform, m_QiLingItem);
                UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(orCreateGo);
                int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(num2);
                CItem nItem = new CItem
                {
                    ItemId = num2,
                    ItemCount = itemCountByDataId
                };
                uIItemCtrl.SetNeedCount(num3);
                uIItemCtrl.ChangeItem(nItem, bitNum);
                uIItemCtrl.SetBtnOnClickNoneBtn();
                num++;
            }
        }
        // Hides children beyond the used count, left over from an earlier item with more cost
        // entries, before the grid lays out the rest.
        UITool.SetChildActiveFalse(num, m_QiLingItemGrid.transform);
        m_QiLingItemGrid.Reposition();
        bool flag = LingBaoData.IsEnoughQiLingCostItem(vData);
        m_QiLingBtn.isEnabled = flag;
    }

    /// <summary>
    /// The max-level sprite replaces the QiLing area only when the unit has as many attributes as
    /// the base row lists and each of them is at 10000. For example, 4 base attributes with the
    /// unit holding 3, all at 10000, still shows the QiLing area.
    /// </summary>
    private void SetQiLingGo(SMDLingBaoUnit vUnit)
    {
        Tab_LingBaoBase dataById = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(vUnit.Id);
        if (dataById == null)
        {
            return;
        }
        if (dataById.AttrIdList.Count == vUnit.AttrList.Count)
        {
            int num = 0;
            for (int i = 0; i < vUnit.AttrList.Count; i++)
            {
                if (vUnit.AttrList[i].Rate == 10000)
                {
                    num++;
                }
            }
            if (num == vUnit.AttrList.Count)
            {
                m_QiLingGo.SetActive(value: false);
                m_MaxLevelSprite.SetActive(value: true);
            }
            else
            {
                m_QiLingGo.SetActive(value: true);
                m_MaxLevelSprite.SetActive(value: false);
            }
        }
        else
        {
            m_QiLingGo.SetActive(value: true);
            m_MaxLevelSprite.SetActive(value: false);
        }
    }

    private void SetLingBaoLevel(int nLevel)
    {
        m_LingBaoLevel.text = "Lv." + nLevel;
    }

    private void SetBigIcon(int nId)
    {
        // Shows the render target of the camera on the active scene's FakeObjRoot.
        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
    }

    /// <summary>
    /// Fills the four attribute rows. The map takes each base attribute's value, and the first
    /// entry wins on a duplicate id. The list holds base attribute ids the unit does not yet have.
    /// Rows up to the unit's attribute count show its attributes, and the remaining rows preview
    /// missing ones in grey.
    /// </summary>
    private void SetQiLingAttr(int nId)
    {
        SMDLingBaoUnit lingBaoUnitById = LingBaoData.GetLingBaoUnitById(nId);
        if (lingBaoUnitById == null)
        {
            return;
        }
        Tab_LingBaoBase dataById = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(lingBaoUnitById.Id);
        if (dataById == null)
        {
            return;
        }
        // The level-up row id is the unit id times 1000 plus the level (id 1234 at level 5 gives
        // 1234005); nothing is drawn unless that row exists.
        Tab_LingBaoLevelUp dataById2 = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(lingBaoUnitById.Id * 1000 + lingBaoUnitById.Level);
        if (dataById2 == null)
        {
            return;
        }
        Tab_LingBaoQiLing dataById3 = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(dataById.Type);
        if (dataById3 == null)
        {
            return;
        }
        Dictionary<int, int> dictionary = new Dictionary<int, int>();
        for (int i = 0; i < dataById.AttrIdList.Count; i++)
        {
            int key = dataById.AttrIdList[i];
            int value = dataById.AttrValueList[i];
            if (!dictionary.ContainsKey(key))
            {
                dictionary.Add(key, value);
            }
        }
        int num = 0;
        List<int> list = new List<int>();
        for (int j = 0; j < dataById.AttrIdList.Count; j++)
        {
            int num2 = dataById.AttrIdList[j];
            bool flag = false;
            for (int k = 0; k < lingBaoUnitById.AttrList.Count; k++)
            {
                if (lingBaoUnitById.AttrList[k].AttrId == num2)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                list.Add(num2);
            }
        }
        for (int l = 0; l < m_QiLingAttrNames.Length; l++)
        {
            if (l < lingBaoUnitById.AttrList.Count)
            {
                int attrId = lingBaoUnitById.AttrList[l].AttrId;
                int rate = lingBaoUnitById.AttrList[l].Rate;
                // A negative id or rate stops the loop for this and all following rows, which keep
                // their previous text.
                if (attrId < 0 || rate < 0)
                {
                    return;
                }
                m_QiLingAttrNames[l].text = StrDictionary.GetClientDictionaryString(attrId) + ":";
                // The unit's attribute id must be a key in the base map, because the lookup
                // indexes it directly. The value is the base value times rate over 10000 in
                // integer math: a base of 500 at rate 4550 gives 227.
                m_QiLingAttrValues[l].text = "+" + UIManager.GetAttrValueTxt(dictionary[attrId] * rate / 10000, (EPropertyType)attrId);
                m_QiLingAttrRates[l].text = $"({rate/100}%)";
                // Converted to a whole percent for the colour bands: 4550 becomes 45, purple (over
                // 40 up to 60). The bands are 1 to 20 white, 21 to 40 blue, 61 to 80 orange and 81
                // to 100 red. Any rate under 100 becomes 0 and keeps the label's previous colour.
                rate /= 100;
                if (rate > 0 && rate <= 20)
                {
                    SetLabelColor(m_QiLingAttrNames[l], "FFFFFF");
                    SetLabelColor(m_QiLingAttrValues[l], "FFFFFF");
                    SetLabelColor(m_QiLingAttrRates[l], "FFFFFF");
                }
                else if (rate > 20 && rate <= 40)
                {
                    SetLabelColor(m_QiLingAttrNames[l], "53C7FF");
                    SetLabelColor(m_QiLingAttrValues[l], "53C7FF");
                    SetLabelColor(m_QiLingAttrRates[l], "53C7FF");
                }
                else if (rate > 40 && rate <= 60)
                {
                    SetLabelColor(m_QiLingAttrNames[l], "FC70FF");
                    SetLabelColor(m_QiLingAttrValues[l], "FC70FF");
                    SetLabelColor(m_QiLingAttrRates[l], "FC70FF");
                }
                else if (rate > 60 && rate <= 80)
                {
                    SetLabelColor(m_QiLingAttrNames[l], "FAB76A");
                    SetLabelColor(m_QiLingAttrValues[l], "FAB76A");
                    SetLabelColor(m_QiLingAttrRates[l], "FAB76A");
                }
                else if (rate > 80 && rate <= 100)
                {
                    SetLabelColor(m_QiLingAttrNames[l], "FF5D6B");
                    SetLabelColor(m_QiLingAttrValues[l], "FF5D6B");
                    SetLabelColor(m_QiLingAttrRates[l], "FF5D6B");
                }
            }
            else
            {
                // num carries across rows, so each missing attribute is previewed once, in order.
                // Negative ids are passed over, and once the list runs out, the row keeps its
                // previous text.
                for (int m = num; m < list.Count; m++)
                {
                    int num3 = list[m];
                    if (num3 >= 0)
                    {
                        // The preview uses the table's DefaultAttrValue in place of a rate and is
                        // scaled by 10000 the same way.
                        int attrValue = dataById3.DefaultAttrValue;
                        m_QiLingAttrNames[l].text = StrDictionary.GetClientDictionaryString(num3) + ":";
                        m_QiLingAttrValues[l].text = "+" + UIManager.GetAttrValueTxt(dictionary[num3] * attrValue / 10000, (EPropertyType)num3);
                        m_QiLingAttrRates[l].text = StrDictionary.GetClientDictionaryString(1663019);
                        SetLabelColor(m_QiLingAttrNames[l], "818181");
                        SetLabelColor(m_QiLingAttrValues[l], "818181");
                        SetLabelColor(m_QiLingAttrRates[l], "818181");
                        num++;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Parses the hex string through Utils and applies it as the label colour.
    /// </summary>
    private void SetLabelColor(UILabel nLabel, string nColor)
    {
        nLabel.color = Utils.GetColorByString(nColor);
    }

    /// <summary>
    /// Builds each effect path as "WSUIeffect/" plus a name with a pooled StringBuilder, which is
    /// recycled right after ToString. Rows below full play the bar effect on every success. A row
    /// that reaches 10000 plays it one last time and is then flagged, so it never plays again. Next
    /// it plays the item effect on the fake-object parent and a use effect on every active cost
    /// item.
    /// </summary>
    private void SetEffect(int nId)
    {
        SMDLingBaoUnit lingBaoUnitById = LingBaoData.GetLingBaoUnitById(nId);
        if (lingBaoUnitById == null)
        {
            return;
        }
        StringBuilder stringBuilder = MyStrBuilder.Get();
        stringBuilder.Append("WSUIeffect/");
        stringBuilder.Append(EFFECT_NAME_HENGXIAN);
        string text = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        for (int i = 0; i < lingBaoUnitById.AttrList.Count; i++)
        {
            int rate = lingBaoUnitById.AttrList[i].Rate;
            if (rate >= 0)
            {
                if (rate == 10000 && !m_MaxRate[i])
                {
                    m_MaxRate[i] = true;
                    EffectManager.Instance.CreateEffect(text, m_EffectPoints[i], 0, EFFECT_NAME_HENGXIAN, 2000);
                }
                if (!m_MaxRate[i])
                {
                    EffectManager.Instance.CreateEffect(text, m_EffectPoints[i], 0, EFFECT_NAME_HENGXIAN, 2000);
                }
            }
        }
        StringBuilder stringBuilder2 = MyStrBuilder.Get();
        stringBuilder2.Append("WSUIeffect/");
        stringBuilder2.Append(EFFECT_NAME_ITEM);
        string text2 = stringBuilder2.ToString();
        MyStrBuilder.Recycle(stringBuilder2);
        EffectManager.Instance.CreateEffect(text2, m_FakeObjEffectParent, 0, EFFECT_NAME_ITEM, 5000);
        // Only active children get the effect, so slots hidden by SetQiLingBtn are skipped.
        for (int j = 0; j < m_QiLingItemGrid.transform.childCount; j++)
        {
            Transform child = m_QiLingItemGrid.transform.GetChild(j);
            if (child != null && child.gameObject.activeSelf)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", child.gameObject, 0, "WS_UI_djshiyong_01_Tip", 1000);
            }
        }
    }

    /// <summary>
    /// Repeats the InitLingBaoPanel lookups but leaves the background, the name and CurId alone.
    /// Effects come last so that the cost item slots and the m_MaxRate checks see the refreshed
    /// state.
    /// </summary>
    private void OnQiLingSuccess(int nId)
    {
        SMDLingBaoUnit lingBaoUnitById = LingBaoData.GetLingBaoUnitById(nId);
        if (lingBaoUnitById == null)
        {
            return;
        }
        Tab_LingBaoBase dataById = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(lingBaoUnitById.Id);
        if (dataById == null)
        {
            return;
        }
        Tab_LingBaoType dataById2 = DataInstance<Tab_LingBaoType>.Instance.GetDataById(lingBaoUnitById.Id / 10);
        if (dataById2 == null)
        {
            return;
        }
        Tab_LingBaoQiLing dataById3 = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(dataById.Type);
        if (dataById3 == null)
        {
            return;
        }
        m_QiLingConfig = dataById3;
        SetQiLingGo(lingBaoUnitById);
        SetCombatPower(lingBaoUnitById.Id);
        SetQiLingBtn(dataById3);
        SetLingBaoLevel(lingBaoUnitById.Level);
        SetQiLingAttr(lingBaoUnitById.Id);
        SetBigIcon(dataById.Type);
        SetEffect(lingBaoUnitById.Id);
    }

    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(380);
    }

    /// <summary>
    /// The help text contains literal backslash-n sequences, which are turned into real line breaks
    /// before display.
    /// </summary>
    public void OnHelpBtnClick()
    {
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(25223).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(25222));
    }

    /// <summary>
    /// Rechecks the cost even though SetQiLingBtn disables the button when it is short. The panel
    /// itself is updated only from the success event handler, not here.
    /// </summary>
    public void OnQiLingBtnClick()
    {
        if (LingBaoData.IsEnoughQiLingCostItem(m_QiLingConfig))
        {
            CG_LingBaoQiLing_Ask cG_LingBaoQiLing_Ask = new CG_LingBaoQiLing_Ask();
            cG_LingBaoQiLing_Ask.Id = CurId;
            NetworkSystem.Instance.SendMessage(cG_LingBaoQiLing_Ask);
        }
    }
}
