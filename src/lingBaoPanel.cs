/*
 * Drives a two-level list panel built from Tab_LingBaoType and Tab_LingBaoBase rows. For the
 * selected entry it shows the model, attributes, unlock conditions and costs, and it sends unlock,
 * level-up and QiLing requests to the server. Awake maps UI references by fixed list index, builds
 * the list, then selects an entry automatically according to one-shot flags in LingBaoData. Each
 * selection goes through OnLingBaoItemBtnClick. That method stores CurId and calls
 * ShowLingBaoPanel, which fills the attributes through ShowAttrInfo and picks the tab through
 * mCurTabIndex. Success events registered in OnEnable refresh the shown id and play effects.
 * Update greys a locked model once its transform can be found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataSchema.XTable;
using Games;
using Games.Data;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games.LogicSync;
using Games.Mission;
using Games.ProgressManager;
using Games.Role;
using Proto.Data;
using Shark;
using UnityEngine;
/// <summary>
/// Panel component; most state lives in the private fields and is refreshed from
/// GameManager.gameManager.PlayerDataPool.LingBaoData every time something changes.
/// </summary>
public class LingBaoPanel : ComponentBase
{
    /// <summary>
    /// Table whose direct children are the parent rows. Each row is named with a Tab_LingBaoType Id
    /// and is reached by the child names ChildList, Name, Arrow, HeightLight and RedPoint.
    /// </summary>
    private UITable m_LingBaoList;
    private UIScrollView m_ScrollView;

    /// <summary>
    /// Template cell for the unlock cost item; UITool.GetOrCreateGo creates or reuses siblings of
    /// it under m_UnLockItemGrid.
    /// </summary>
    private UnityEngine.GameObject m_UnLockItem;


    /// <summary>
    /// Parent row prefab, instantiated under m_LingBaoList only when the table has fewer children
    /// than there are type rows.
    /// </summary>
    private UnityEngine.GameObject m_LingBaoPrefab;

    /// <summary>
    /// m_UnlockGo, m_LevelGo and m_ItemGo are mutually exclusive roots. ShowLingBaoPanel activates
    /// the first for an owned entry, the second for UnlockType 1 and the third for UnlockType 2.
    /// </summary>
    private UnityEngine.GameObject m_UnlockGo;

    private UnityEngine.GameObject m_LevelGo;

    private UnityEngine.GameObject m_ItemGo;

    private UnityEngine.GameObject m_UnLockLevelRedPoint;

    private UnityEngine.GameObject m_UnLockItemRedPoint;

    /// <summary>
    /// Besides showing a hint, the active state of this and m_LevelUpRedPoint decides which tab
    /// ShowLingBaoPanel opens.
    /// </summary>
    private UnityEngine.GameObject m_QiLingRedPoint;

    private UnityEngine.GameObject m_LevelUpRedPoint;
    private UnityEngine.GameObject m_DecomposeRedPoint;
    /// <summary>
    /// Instantiated once under m_combatRoot by Init; the CombatShow added to the copy displays the
    /// combat power of the selected entry.
    /// </summary>
    private UnityEngine.GameObject m_combatPrearfab;

    private UnityEngine.GameObject m_combatRoot;

    private UILabel m_InfoLabel;

    private UILabel m_LingBaoLevelLabel;

    private UILabel m_LingBaoLevel;

    private UILabel m_lingBaoNextLevel;

    private UILabel m_lingBaoName;

    private UILabel m_PrivilegeStateLabel;

    private UITexture m_TexFakeObj;

    private UITexture m_bgTexture;

    private UIButton m_LevelBtn;

    private UIButton m_ItemBtn;

    private UIGrid m_UnLockItemGrid;

    /// <summary>
    /// The sizes of these six arrays fix the label indices InitInspector reads: base arrays take 3
    /// slots each, QiLing arrays take 4 each.
    /// </summary>
    private UILabel[] m_BaseAttrNames = new UILabel[3];

    private UILabel[] m_BaseAttrValues = new UILabel[3];

    private UILabel[] m_BaseAttrNextValues = new UILabel[3];

    private UILabel[] m_QiLingAttrNames = new UILabel[4];

    private UILabel[] m_QiLingAttrValues = new UILabel[4];

    private UILabel[] m_QiLingRates = new UILabel[4];

    /// <summary>
    /// Id of the selected Tab_LingBaoBase row, -1 until an item is clicked; the unlock, level-up
    /// and QiLing requests all send this value.
    /// </summary>
    private int CurId = -1;

    /// <summary>
    /// Scroll offset step per parent row: a row at index 3 scrolls to 3 * 70 = 210.
    /// </summary>
    private const int m_Offset = 70;

    /// <summary>
    /// Created on first use in ShowBigIcon and reinitialised with a new model id on each later
    /// selection.
    /// </summary>
    private Games.FakeObject.FakeObject m_BigIcon;

    /// <summary>
    /// Parent row that is currently expanded; clicking the same row again collapses it and resets
    /// this to null.
    /// </summary>
    private GameObject LastClickGo = null;

    /// <summary>
    /// Item button disabled to mark the selection; the next selection re-enables it and restores
    /// its Combat label color.
    /// </summary>
    private UIButton LastClickButton = null;

    /// <summary>
    /// Fake object id of the shown model; Update and SetBigIconUnLock look it up as a child name
    /// under TransformOff.
    /// </summary>
    private int m_CurModelId = -1;

    /// <summary>
    /// Update keeps searching for the model only while both this and m_IsFindModelTrans are false,
    /// that is for a locked entry whose model was not yet greyed.
    /// </summary>
    private bool m_IsUnLockModel = false;

    private bool m_IsFindModelTrans = false;

    /// <summary>
    /// Set once InitContent has built the list; before that OnEnable skips reselection because
    /// there are no item rows to select.
    /// </summary>
    private bool m_IsInitFinish = false;

    /// <summary>
    /// When true, expanding a parent row also selects its first item. The auto-select routines set
    /// it false before a parent click so that the click only expands, and then select the matched
    /// item themselves.
    /// </summary>
    private bool m_IsAutoSelectFirst = false;

    /// <summary>
    /// Hex color strings are converted with Utils.GetColorByString; this one marks locked level,
    /// attribute and QiLing labels.
    /// </summary>
    private readonly string m_LockColor = "818181";

    private readonly string m_BaseNameColor = "B8D7FF";

    private readonly string m_BaseAttrColor = "FBFFFF";

    private readonly string m_BaseAttrNextColor = "5FFFB9";

    /// <summary>
    /// These five colors are chosen by QiLing rate band in ShowAttrInfo and by type id for list
    /// names.
    /// </summary>
    private readonly string m_UnLockColor_White = "FFFFFF";

    private readonly string m_UnLockColor_Blue = "53C7FF";

    private readonly string m_UnLockColor_Purple = "FC70FF";

    private readonly string m_UnLockColor_Orange = "FAB76A";

    private readonly string m_UnLockColor_Red = "FF5D6B";

    /// <summary>
    /// Used both as the effect path suffix and as the effect group name, so StopUnLockEffect can
    /// remove the effect by this name.
    /// </summary>
    private const string EFFECT_NAME_JIESUO = "WS_UI_lingbao_01_jiesuo";

    /// <summary>
    /// One block reused for every renderer; each renderer's current block is read into it before
    /// the gray values are written, so other properties are kept.
    /// </summary>
    private MaterialPropertyBlock m_prop;

    private CombatShow m_combatShow;

    /// <summary>
    /// Read through on every access, so it always reflects whatever object the player data pool
    /// holds at that moment.
    /// </summary>
    private LingBaoData LingBaoData
    {
        get { return GameManager.gameManager.PlayerDataPool.LingBaoData; }
    }

    /// <summary>
    /// Computed once in Awake and passed to every UIItemCtrl.ChangeItem call for cost items.
    /// </summary>
    private int bitNum;

    /// <summary>
    /// Order matters: InitInspector must fill the references before Init uses them. OnEnable runs
    /// before Start, so m_IsInitFinish is still false and it only registers events. Start then
    /// builds the list and makes the first selection.
    /// </summary>
    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(11300);
        InitInspector();
        Init();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Maps every UI reference by fixed index into the component's attribute lists, so reordering
    /// or inserting entries in those lists shifts every mapping after the change.
    /// </summary>
    private void InitInspector()
    {
        AttributeList tmpAttrList = GetAttrList();
        List<GameObject> goList = tmpAttrList.m_lstGameObj;
        List<UILabel> labelList = tmpAttrList.m_lstLabel;
        List<UISprite> spriteList = tmpAttrList.m_lstSprite;
        List<UITexture> texList = tmpAttrList.m_lstTexture;
        List<UIButton> btnList = tmpAttrList.m_lstUIButton;
        m_prop = new MaterialPropertyBlock();
        m_LingBaoList = goList[0].GetComponent<UITable>();
        m_ScrollView = goList[1].GetComponent<UIScrollView>();
        m_UnLockItem = goList[2];
        // The grid is the template's parent, so generated cost cells become siblings of the
        // template and Reposition lays them out together.
        m_UnLockItemGrid = m_UnLockItem.transform.parent.GetComponent<UIGrid>();
        m_LingBaoPrefab = goList[3];
        m_combatPrearfab = goList[4];
        m_combatRoot = goList[5];
        m_FakeObjEffectRoot = goList[6];
        m_UnlockGo = goList[7];
        m_LevelGo = goList[8];
        m_ItemGo = goList[9];
        m_UnLockLevelRedPoint = goList[10];
        m_UnLockItemRedPoint = goList[11];
        m_QiLingRedPoint = goList[12];
        m_LevelUpRedPoint = goList[13];
        m_DecomposeRedPoint = goList[14];
        m_qiangHuaCost = goList[16];
        // goList[17] to goList[20] fill the four level-up effect points; goList[22] to goList[25]
        // below fill the four QiLing points.
        for (int i = 0; i < m_QiangHuaEffectPoints.Length; i++)
        {
            m_QiangHuaEffectPoints[i] = goList[17 + i];
        }

        m_qiangHuaMaxLevel = goList[21];
        for (int i = 0; i < m_QiLingEffectPoints.Length; i++)
        {
            m_QiLingEffectPoints[i] = goList[22 + i];
        }

        m_qiLingMaxLevel = goList[26];
        m_qiLingItemRoot = goList[27];
        m_qiLingItem = goList[28];
        m_QiLingItemGrid = m_qiLingItem.transform.parent.GetComponent<UIGrid>();
        m_qiLingItemEffectRoot = goList[29];
        m_qiangHuaBtnUnSelect = goList[30];
        m_qiangHuaBtnSelect = goList[31];
        m_qiLingBtnUnSelect = goList[32];
        m_qiLingBtnSelect = goList[33];
        m_qiangHuaPanel = goList[34];
        m_qiLingPanel = goList[35];
        m_qiLingBtnRedPoint = goList[36];
        m_qiangHuaBtnRedPoint = goList[37];
        m_lingBaoName = labelList[0];
        m_InfoLabel = labelList[1];
        m_LingBaoLevelLabel = labelList[2];
        m_LingBaoLevel = labelList[3];
        // Label layout by index: 4-6 base names, 7-9 base values, 10-13 QiLing names, 14-17 QiLing
        // values, 18-21 rates, 22 next level and 23-25 next values.
        for (int i = 0; i < m_BaseAttrNames.Length; i++)
        {
            m_BaseAttrNames[i] = labelList[4 + i];
        }

        for (int i = 0; i < m_BaseAttrValues.Length; i++)
        {
            m_BaseAttrValues[i] = labelList[4 + m_BaseAttrNames.Length + i];
        }

        for (int i = 0; i < m_QiLingAttrNames.Length; i++)
        {
            m_QiLingAttrNames[i] = labelList[4 + m_BaseAttrNames.Length + m_BaseAttrValues.Length + i];
        }

        for (int i = 0; i < m_QiLingAttrValues.Length; i++)
        {
            m_QiLingAttrValues[i] = labelList[4 + m_BaseAttrNames.Length + m_BaseAttrValues.Length +
                                              m_QiLingAttrNames.Length + i];
        }

        for (int i = 0; i < m_QiLingRates.Length; i++)
        {
            m_QiLingRates[i] = labelList[4 + m_BaseAttrNames.Length + m_BaseAttrValues.Length +
                                         m_QiLingAttrNames.Length + m_QiLingAttrValues.Length + i];
        }

        m_lingBaoNextLevel = labelList[22];
        for (int i = 0; i < m_BaseAttrNextValues.Length; i++)
        {
            m_BaseAttrNextValues[i] = labelList[23 + i];
        }

        m_qiangHuaCostLabel = labelList[26];
        m_PrivilegeStateLabel = labelList[27];
        m_qiLingCostIcon = spriteList[0];
        m_TexFakeObj = texList[0];
        m_bgTexture = texList[1];
        m_LevelBtn = btnList[0];
        m_ItemBtn = btnList[1];
        // Both unlock buttons share one handler; LingBaoData.CanUnLockLingBao decides from CurId
        // whether the request is sent.
        btnList[0].onClick.Add(new EventDelegate(OnUnLockBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnUnLockBtnClick));
        btnList[2].onClick.Add(new EventDelegate(ChangeQianghuaTab));
        btnList[3].onClick.Add(new EventDelegate(ChangeQiLingTab));
        m_decomposeBtn = btnList[4];
        m_decomposeBtn.onClick.Add(new EventDelegate(OnDecomposeBtnClick));
        m_qiLingBtn = btnList[5];
        m_qiLingBtn.onClick.Add(new EventDelegate(OnQiLingBtnClick));
        m_qiangHuaBtn = btnList[6];
        m_qiangHuaBtn.onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        // Privilege entry button; CheckPrivilege shows or hides the same button by reading
        // m_lstUIButton[7] again.
        btnList[7].onClick.Add(new EventDelegate(OnClickPrivilege));
    }

    /// <summary>
    /// The list must be built before the red points are set, because SetLeftListRedPoint finds item
    /// rows by their numeric names.
    /// </summary>
    private void Start()
    {
        InitContent();
        SetLeftListRedPoint();
    }

    /// <summary>
    /// Walks FakeObjRoot/TransformOff/&lt;model id&gt;/Model. It returns early whenever a level is
    /// missing, so the search repeats on the next update until the model exists. It then greys each
    /// skinned mesh once and marks the model as found.
    /// </summary>
    public override void Update()
    {
        if (m_IsUnLockModel == false && m_IsFindModelTrans == false)
        {
            Transform fakeObjTrans =
                GameManager.gameManager.ActiveScene.FakeObjRoot.transform.Find("TransformOff");
            if (fakeObjTrans == null)
            {
                return;
            }

            fakeObjTrans = fakeObjTrans.transform.Find(m_CurModelId.ToString());
            if (fakeObjTrans == null)
            {
                return;
            }

            fakeObjTrans = fakeObjTrans.transform.Find("Model");
            if (fakeObjTrans == null)
            {
                return;
            }

            m_IsFindModelTrans = true;
            SkinnedMeshRenderer[] skms = fakeObjTrans.GetComponentsInChildren<SkinnedMeshRenderer>(true);
            for (int i = 0; i < skms.Length; i++)
            {
                skms[i].GetPropertyBlock(m_prop);
                // GrayRange 1 greys the mesh; SetBigIconUnLock writes 0 to undo this after an
                // unlock.
                m_prop.SetFloat(ShaderProp.GrayRange, 1f);
                m_prop.SetFloat(ShaderProp.GrayPow, 0f);
                skms[i].SetPropertyBlock(m_prop);
            }

            fakeObjTrans = fakeObjTrans.transform.Find("Bone001");
            if (fakeObjTrans != null)
            {
                fakeObjTrans.gameObject.SetActive(false);
            }

            // ShowBigIcon hid the texture for a locked entry, so the model only becomes visible
            // after the gray values were applied.
            m_TexFakeObj.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// After the first build, reopening the panel collapses every row and selects again. A pending
    /// ItemSelectId is used once and reset to -1; otherwise the first entry with an unlock red
    /// point is selected. Each handler registered here is removed in OnDisable.
    /// </summary>
    public override void OnEnable()
    {
        if (m_BigIcon != null)
        {
            m_BigIcon.ShowFakeObj();
        }

        if (m_IsInitFinish)
        {
            // Passing null collapses every parent row; clearing LastClickGo makes the next parent
            // click expand instead of toggling closed.
            SetAllParentChildFalse(null);
            LastClickGo = null;
            if (GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId != -1)
            {
                ItemSelect(GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId);
                GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId = -1;
            }
            else
            {
                AutoSelectUnLock();
            }

            // The auto-select routines may leave this false, so it is restored for later manual
            // parent clicks.
            m_IsAutoSelectFirst = true;
            SetLeftListRedPoint();
        }

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoUnLockSuccess, OnUnLockSuccess);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoLevelUpSuccess, OnLevelUpSuccess);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoQiLingSuccess, OnQiLingSuccess);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLingBaoRedPoint, SetLeftListRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateInfoAfterLingBaoDecompose, UpdateInfoAfterDecompose);
        
        CheckPrivilege();
    }

    /// <summary>
    /// Hides the model without the flag that OnDestroy passes, and removes the same five handlers
    /// OnEnable added.
    /// </summary>
    public override void OnDisable()
    {
        if (m_BigIcon != null)
        {
            m_BigIcon.HideFakeObj(false);
        }

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoUnLockSuccess, OnUnLockSuccess);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoLevelUpSuccess, OnLevelUpSuccess);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoQiLingSuccess, OnQiLingSuccess);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLingBaoRedPoint, SetLeftListRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateInfoAfterLingBaoDecompose, UpdateInfoAfterDecompose);
    }

    /// <summary>
    /// Calls OnDisable first so the event handlers are removed, then hides the model with true and
    /// drops the UI references.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        if (m_BigIcon != null)
        {
            m_BigIcon.HideFakeObj(true);
        }

        m_LingBaoList = null;
        m_ScrollView = null;
        m_LingBaoPrefab = null;
        m_UnlockGo = null;
        m_LevelGo = null;
        m_ItemGo = null;
        m_UnLockLevelRedPoint = null;
        m_UnLockItemRedPoint = null;
        m_QiLingRedPoint = null;
        m_LevelUpRedPoint = null;
        m_DecomposeRedPoint = null;
        m_InfoLabel = null;
        m_LingBaoLevelLabel = null;
        m_LingBaoLevel = null;
        m_lingBaoNextLevel = null;
        m_BaseAttrNames = null;
        m_BaseAttrValues = null;
        m_BaseAttrNextValues = null;
        m_QiLingAttrNames = null;
        m_QiLingAttrValues = null;
        m_QiLingRates = null;
        m_TexFakeObj = null;
        m_LevelBtn = null;
        m_ItemBtn = null;
    }

    /// <summary>
    /// Requires InitInspector to have run, since every field used here is assigned there.
    /// </summary>
    private void Init()
    {
        m_UnlockGo.SetActive(false);
        m_LevelGo.SetActive(false);
        m_ItemGo.SetActive(false);
        ClearLabel();
        GameObject go = NGUITools.AddChild(m_combatRoot, m_combatPrearfab, false);
        m_combatShow = CheckAndAddComp<CombatShow>(go);
    }

    /// <summary>
    /// The first loop reuses existing table children in order and instantiates the prefab only when
    /// it runs short, naming each row with its type Id. The second loop adds one item per base row
    /// under the parent named by its Type. The first row of a type reuses ChildList's first child
    /// and each later one clones it.
    /// </summary>
    private void InitContent()
    {
        int nCurGoIndex = 0;
        List<Tab_LingBaoType> tmpListType = DataInstance<Tab_LingBaoType>.Instance.ListData;
        for (int i = 0; i < tmpListType.Count; i++)
        {
            GameObject go = null;
            if (nCurGoIndex < m_LingBaoList.transform.childCount)
            {
                go = m_LingBaoList.transform.GetChild(nCurGoIndex).gameObject;
            }
            else
            {
                go = UnityEngine.Object.Instantiate(m_LingBaoPrefab, m_LingBaoList.transform);
            }

            ResetLingBaoParent(go.transform, tmpListType[i]);
            go.name = tmpListType[i].Id.ToString();
            nCurGoIndex++;
        }

        // Trace for rows with types 1, 1, 2: row 0 reuses child 0 of type 1, row 1 clones it, row
        // 2 reuses child 0 of type 2. Rows of one type must be adjacent in ListData, since a
        // return to an earlier type reuses child 0 again.
        int lastType = -1;
        List<Tab_LingBaoBase> tmpListBase = DataInstance<Tab_LingBaoBase>.Instance.ListData;
        for (int i = 0; i < tmpListBase.Count; i++)
        {
            Transform tran = m_LingBaoList.transform.Find(tmpListBase[i].Type.ToString());
            if (tran == null)
            {
                continue;
            }

            Transform list = tran.Find("ChildList");
            if (list != null)
            {
                ResetLingBaoItem(list, tmpListBase[i], lastType != tmpListBase[i].Type);
            }

            lastType = tmpListBase[i].Type;
        }

        m_IsInitFinish = true;
        // Selection priority is ItemSelectId, then AutoSelectLevelUp, then AutoSelectQiLing, then
        // the unlock search; each one-shot value is cleared after use.
        if (GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId != -1)
        {
            ItemSelect(GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId);
            GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId = -1;
        }
        else if (GameManager.gameManager.PlayerDataPool.LingBaoData.AutoSelectLevelUp)
        {
            // Makes ShowLingBaoPanel force tab 0 instead of choosing by red points.
            m_isFromUpUI_LevelUp = true;
            AutoSelectLevelUp();
            GameManager.gameManager.PlayerDataPool.LingBaoData.AutoSelectLevelUp = false;
        }
        else if (GameManager.gameManager.PlayerDataPool.LingBaoData.AutoSelectQiLing)
        {
            m_isFromUpUI_QiLing = true;
            AutoSelectQiLing();
            GameManager.gameManager.PlayerDataPool.LingBaoData.AutoSelectQiLing = false;
        }
        else
        {
            AutoSelectUnLock();
        }

        // From here on, expanding a parent row also selects its first item.
        m_IsAutoSelectFirst = true;
    }

    /// <summary>
    /// Scans parent rows and their items in list order and selects the first item whose
    /// CheckUnLockRedPoint is true. If there is none, it expands the first parent with auto-first
    /// on, which selects that parent's first item. An item name that is not a number ends the whole
    /// search with no selection.
    /// </summary>
    private void AutoSelectUnLock()
    {
        if (m_LingBaoList.transform.childCount > 0)
        {
            for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
            {
                Transform parentChild = m_LingBaoList.transform.GetChild(i);
                if (parentChild != null)
                {
                    Transform childList = parentChild.Find("ChildList");
                    if (childList != null)
                    {
                        for (int j = 0; j < childList.childCount; j++)
                        {
                            Transform itemChild = childList.GetChild(j);
                            int id = -1;
                            if (int.TryParse(itemChild.name, out id) == false)
                            {
                                return;
                            }

                            if (LingBaoData.CheckUnLockRedPoint(id))
                            {
                                // Cleared so the parent click below only expands the row, leaving
                                // the matched item to be selected by the next call.
                                m_IsAutoSelectFirst = false;
                                OnLingBaoParentBtnClick(parentChild.gameObject);
                                OnLingBaoItemBtnClick(itemChild.gameObject);
                                return;
                            }
                        }
                    }
                }
            }

            // Fallback when no item has an unlock red point; the first row is expanded and its
            // first item selected.
            Transform trans = m_LingBaoList.transform.GetChild(0);
            if (trans != null)
            {
                m_IsAutoSelectFirst = true;
                OnLingBaoParentBtnClick(trans.gameObject);
            }

            m_ScrollView.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// Same walk and fallback as AutoSelectUnLock, but the match test is CheckLevelUpRedPoint.
    /// </summary>
    private void AutoSelectLevelUp()
    {
        if (m_LingBaoList.transform.childCount > 0)
        {
            for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
            {
                Transform parentChild = m_LingBaoList.transform.GetChild(i);
                if (parentChild != null)
                {
                    Transform childList = parentChild.Find("ChildList");
                    if (childList != null)
                    {
                        for (int j = 0; j < childList.childCount; j++)
                        {
                            Transform itemChild = childList.GetChild(j);
                            int id = -1;
                            if (int.TryParse(itemChild.name, out id) == false)
                            {
                                return;
                            }

                            if (LingBaoData.CheckLevelUpRedPoint(id))
                            {
                                m_IsAutoSelectFirst = false;
                                OnLingBaoParentBtnClick(parentChild.gameObject);
                                OnLingBaoItemBtnClick(itemChild.gameObject);
                                return;
                            }
                        }
                    }
                }
            }

            Transform trans = m_LingBaoList.transform.GetChild(0);
            if (trans != null)
            {
                m_IsAutoSelectFirst = true;
                OnLingBaoParentBtnClick(trans.gameObject);
            }

            m_ScrollView.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// Same walk and fallback as AutoSelectUnLock, but the match test is CheckQiLingRedPoint.
    /// </summary>
    private void AutoSelectQiLing()
    {
        if (m_LingBaoList.transform.childCount > 0)
        {
            for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
            {
                Transform parentChild = m_LingBaoList.transform.GetChild(i);
                if (parentChild != null)
                {
                    Transform childList = parentChild.Find("ChildList");
                    if (childList != null)
                    {
                        for (int j = 0; j < childList.childCount; j++)
                        {
                            Transform itemChild = childList.GetChild(j);
                            int id = -1;
                            if (int.TryParse(itemChild.name, out id) == false)
                            {
                                return;
                            }

                            if (LingBaoData.CheckQiLingRedPoint(id))
                            {
                                m_IsAutoSelectFirst = false;
                                OnLingBaoParentBtnClick(parentChild.gameObject);
                                OnLingBaoItemBtnClick(itemChild.gameObject);
                                return;
                            }
                        }
                    }
                }
            }

            Transform trans = m_LingBaoList.transform.GetChild(0);
            if (trans != null)
            {
                m_IsAutoSelectFirst = true;
                OnLingBaoParentBtnClick(trans.gameObject);
            }

            m_ScrollView.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// Selects the first entry for which LingBaoData.CheckUnLockItem accepts nItemId. Unlike the
    /// auto-select routines there is no fallback, so when nothing matches the previous selection
    /// state is kept.
    /// </summary>
    private void ItemSelect(int nItemId)
    {
        if (m_LingBaoList.transform.childCount > 0)
        {
            for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
            {
                Transform parentChild = m_LingBaoList.transform.GetChild(i);
                if (parentChild != null)
                {
                    Transform childList = parentChild.Find("ChildList");
                    if (childList != null)
                    {
                        for (int j = 0; j < childList.childCount; j++)
                        {
                            Transform itemChild = childList.GetChild(j);
                            int id = -1;
                            if (int.TryParse(itemChild.name, out id) == false)
                            {
                                return;
                            }

                            if (LingBaoData.CheckUnLockItem(id, nItemId))
                            {
                                m_IsAutoSelectFirst = false;
                                OnLingBaoParentBtnClick(parentChild.gameObject);
                                OnLingBaoItemBtnClick(itemChild.gameObject);
                                return;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reinitialises the shared fake object with model id nId and binds the render camera's target
    /// texture to m_TexFakeObj. Resetting m_IsFindModelTrans lets Update grey the model again when
    /// bIsUnLock is false.
    /// </summary>
    private void ShowBigIcon(int nId, bool bIsUnLock)
    {
        if (m_BigIcon == null)
        {
            m_BigIcon = new Games.FakeObject.FakeObject();
        }

        if (bIsUnLock == false)
        {
            m_TexFakeObj.gameObject.SetActive(false);
        }

        m_BigIcon.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
            EFakeObjActivityAvatarType.Type_UIShow);
        m_BigIcon.HideWeapons();
        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_CurModelId = nId;
        m_IsUnLockModel = bIsUnLock;
        m_IsFindModelTrans = false;
    }

    /// <summary>
    /// 设置神兵的详细信息、使用条件等
    /// </summary>
    private void ShowLingBaoPanel(int nId)
    {
        // Fills the right side for entry nId: the state root, unlock condition, costs, QiLing
        // items, model, combat power, red points and tab choice, then attributes through
        // ShowAttrInfo. A missing table row returns early and leaves the remaining parts as they
        // were.
        bool bIsUnLock = false;
        SMDLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);
        if (unit == null)
        {
            bIsUnLock = false;
        }
        else
        {
            bIsUnLock = true;
        }

        Tab_LingBaoBase tabInfo = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (tabInfo == null)
        {
            return;
        }

        // The type row is found by integer division of the entry id, e.g. entry 23 gives type 2.
        Tab_LingBaoType tabType = DataInstance<Tab_LingBaoType>.Instance.GetDataById(nId / 10);
        if (tabType == null)
        {
            return;
        }

        if (bIsUnLock)
        {
            // Stored in m_QiLingConfig so OnQiLingBtnClick checks the costs of the entry shown.
            Tab_LingBaoQiLing tabQiLing = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(tabInfo.Type);
            if (tabQiLing == null)
            {
                return;
            }

            m_QiLingConfig = tabQiLing;
            // Level rows are keyed by Id * 1000 + Level, e.g. entry 23 at level 5 uses row 23005.
            Tab_LingBaoLevelUp tabLevelUp =
                DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
            if (tabLevelUp == null)
            {
                return;
            }

            m_MoneyType = tabLevelUp.MoneyType;
            m_MoneyCost = tabLevelUp.MoneyCost;
            SetMoneyCount(tabLevelUp.MoneyType, tabLevelUp.MoneyCost);
            SetMoneyIcon(tabInfo.Type);
            SetQiLingGo(unit);
            SetQiLingBtn(tabQiLing);
            // Slots with a rate of exactly 10000 are marked true and slots with a different
            // non-negative rate are cleared; negative rates leave the slot unchanged. SetEffect
            // later compares against these marks.
            for (int i = 0; i < unit.AttrList.Count; i++)
            {
                int nRate = unit.AttrList[i].Rate;
                if (nRate >= 0)
                {
                    if (nRate == 10000)
                    {
                        if (m_MaxRate[i] == false)
                        {
                            m_MaxRate[i] = true;
                        }
                    }
                    else
                    {
                        m_MaxRate[i] = false;
                    }
                }
            }

            // Slots beyond the unit's attribute count are cleared, e.g. with 2 attributes slots 2
            // and 3 become false.
            for (int i = 0; i < m_MaxRate.Length; i++)
            {
                if (i + 1 > unit.AttrList.Count)
                {
                    m_MaxRate[i] = false;
                }
            }
        }
        else
        {
            m_qiLingItemRoot.SetActive(false);
            m_qiLingMaxLevel.SetActive(false);
        }

        m_lingBaoName.text = tabInfo.Name;
        // Background image path is built from the type row's BgSpriteName and loaded through the
        // asset bundle manager.
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(
            "Texture/LingBao/" + tabType.BgSpriteName, m_bgTexture, null));
        if (CheckUnLock(nId))
        {
            if (LingBaoData.GetLingBaoUnitById(nId) == null)
            {
                return;
            }

            m_UnlockGo.SetActive(true);
            m_LevelGo.SetActive(false);
            m_ItemGo.SetActive(false);
            ShowBigIcon(tabInfo.FakeObjId, true);
            m_combatShow.SetCombat(LingBaoData.GetLingBaoCombatPower(nId), false, true);
        }
        else
        {
            // UnlockType 1 requires entry UnlockParam at level UnlockParamSec or higher.
            // UnlockType 2 requires UnlockParamSec of item UnlockParam.
            int nType = tabInfo.UnlockType;
            if (nType == 1)
            {
                m_UnlockGo.SetActive(false);
                m_LevelGo.SetActive(true);
                m_ItemGo.SetActive(false);
                Tab_LingBaoBase tmpLingBao = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(tabInfo.UnlockParam);
                if (tmpLingBao == null)
                {
                    return;
                }

                SMDLingBaoUnit unitLevel = LingBaoData.GetLingBaoUnitById(tabInfo.UnlockParam);
                if (unitLevel == null)
                {
                    m_LevelBtn.isEnabled = false;
                    m_InfoLabel.text =
                        StrDictionary.GetClientDictionaryString(25220, tmpLingBao.Name, tabInfo.UnlockParamSec);
                }
                else
                {
                    // E.g. UnlockParamSec 10: owned level 8 disables the button and uses string
                    // 25220; level 10 enables it and uses 25228.
                    m_LevelBtn.isEnabled = unitLevel.Level >= tabInfo.UnlockParamSec;
                    if (unitLevel.Level < tabInfo.UnlockParamSec)
                    {
                        m_InfoLabel.text =
                            StrDictionary.GetClientDictionaryString(25220, tmpLingBao.Name, tabInfo.UnlockParamSec);
                    }
                    else
                    {
                        m_InfoLabel.text =
                            StrDictionary.GetClientDictionaryString(25228, tmpLingBao.Name, tabInfo.UnlockParamSec);
                    }
                }

                m_UnLockLevelRedPoint.SetActive(LingBaoData.CheckUnLockRedPoint(nId));
            }
            else if (nType == 2)
            {
                m_UnlockGo.SetActive(false);
                m_LevelGo.SetActive(false);
                m_ItemGo.SetActive(true);
                UpdateUnLockCostItem(tabInfo);
                bool isEnough = LingBaoData.IsEnoughUnLockCostItem(tabInfo);
                m_ItemBtn.isEnabled = isEnough;
                m_UnLockItemRedPoint.SetActive(LingBaoData.CheckUnLockRedPoint(nId));
            }

            m_combatShow.SetCombat(LingBaoData.GetLingBaoCombatPower(nId), false, true);
            ShowBigIcon(tabInfo.FakeObjId, false);
            UpdateUnLockBtnState(nId);
        }
        
        m_qiLingBtnRedPoint.SetActive(LingBaoData.CheckQiLingRedPoint(nId));
        m_qiangHuaBtnRedPoint.SetActive(LingBaoData.CheckLevelUpRedPoint(nId));
        
        m_QiLingRedPoint.SetActive(IsShowQiLingRedPoint(nId));
        m_LevelUpRedPoint.SetActive(IsShowLevelUpRedPoint(nId));
        m_DecomposeRedPoint.SetActive(LingBaoData.CheckDecomposeRedPoint());
        
        // Without a forcing flag: when both red points show, the current tab is kept and -1
        // becomes 0; otherwise level-up alone picks 0 and QiLing alone picks 1. With neither,
        // mCurTabIndex stays as it was.
        if (m_isFromUpUI_LevelUp == false && m_isFromUpUI_QiLing == false)
        {
            if (m_QiLingRedPoint.activeSelf && m_LevelUpRedPoint.activeSelf)
            {
                if (mCurTabIndex < 0)
                {
                    mCurTabIndex = 0;
                }
            }
            else
            {
                if (m_LevelUpRedPoint.activeSelf)
                {
                    mCurTabIndex = 0;
                }

                if (m_QiLingRedPoint.activeSelf)
                {
                    mCurTabIndex = 1;
                }
            }
        }
        else
        {
            if (m_isFromUpUI_LevelUp)
            {
                mCurTabIndex = 0;
            }
            
            if (m_isFromUpUI_QiLing)
            {
                mCurTabIndex = 1;
            }
        }

        // Runs last because OnLingBaoItemBtnClick cleared the labels before calling this method.
        ShowAttrInfo(nId);
    }

    /// <summary>
    /// Shows at most one cost cell for UnlockType 2. The cell shows the owned count against the
    /// required UnlockParamSec. When itemId is not positive the count stays 0, and 0 is passed to
    /// SetChildActiveFalse.
    /// </summary>
    private void UpdateUnLockCostItem(Tab_LingBaoBase vData)
    {
        if (vData == null || m_UnLockItemGrid == null)
            return;

        int nCurItemCount = 0;
        int itemId = vData.UnlockParam;
        int itemCount = vData.UnlockParamSec;

        if (itemId > 0)
        {
            GameObject itemGrid = UITool.GetOrCreateGo(nCurItemCount, m_UnLockItemGrid.transform, m_UnLockItem);
            var item = this.CheckAndAddComp<UIItemCtrl>(itemGrid);
            int ownedCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
            CItem citem = new CItem { ItemId = itemId, ItemCount = ownedCount };
            item.SetNeedCount(itemCount, true, true);
            item.ChangeItem(citem, bitNum);
            item.SetBtnOnClickNoneBtn();
            nCurItemCount++;
        }

        UITool.SetChildActiveFalse(nCurItemCount, m_UnLockItemGrid.transform);

        m_UnLockItemGrid.Reposition();
    }

    /// <summary>
    /// Combines decompose, level-up and unlock hints, so an unlockable locked entry lights this tab
    /// as well as the QiLing tab.
    /// </summary>
    private bool IsShowLevelUpRedPoint(int nID)
    {
        return LingBaoData.CheckDecomposeRedPoint() || LingBaoData.CheckLevelUpRedPoint(nID) || LingBaoData.CheckUnLockRedPoint(nID);
    }

    private bool IsShowQiLingRedPoint(int nID)
    {
        return LingBaoData.CheckQiLingRedPoint(nID) || LingBaoData.CheckUnLockRedPoint(nID);
    }

    /// <summary>
    /// Applies only the button-enabling part of the unlock rules from ShowLingBaoPanel, without
    /// touching labels or red points.
    /// </summary>
    private void UpdateUnLockBtnState(int nId)
    {
        Tab_LingBaoBase tabInfo = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (tabInfo == null)
        {
            return;
        }

        int nType = tabInfo.UnlockType;
        if (nType == 1)
        {
            SMDLingBaoUnit unitLevel = LingBaoData.GetLingBaoUnitById(tabInfo.UnlockParam);
            if (unitLevel == null)
            {
                m_LevelBtn.isEnabled = false;
            }
            else
            {
                m_LevelBtn.isEnabled = unitLevel.Level >= tabInfo.UnlockParamSec;
            }
        }
        else if (nType == 2)
        {
            bool isEnough = LingBaoData.IsEnoughUnLockCostItem(tabInfo);
            m_ItemBtn.isEnabled = isEnough;
        }
    }

    /// <summary>
    /// For an owned entry it shows the level, base attributes of the current row, deltas to the
    /// next row, and QiLing attributes. For an entry not owned it shows level-1 base values and
    /// default QiLing values in m_LockColor. Any early return ends the whole method, so later
    /// sections keep what ClearLabel left.
    /// </summary>
    private void ShowAttrInfo(int nId)
    {
        SMDLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);
        bool bIsMax = false;
        if (unit != null)
        {
            Tab_LingBaoBase tabInfo = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(unit.Id);
            if (tabInfo == null)
            {
                return;
            }

            Tab_LingBaoLevelUp tabLevelUp =
                DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
            if (tabLevelUp == null)
            {
                bIsMax = true;
                return;
            }

            Tab_LingBaoQiLing tabQiLing = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(tabInfo.Type);
            if (tabQiLing == null)
            {
                return;
            }

            // Max level means the row for Level + 1 does not exist; e.g. at 23005 with no 23006
            // the next-level label and values are hidden.
            bIsMax = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1) == null;
            
            m_LingBaoLevel.text = unit.Level.ToString();
            if (bIsMax == false)
            {
                if (!m_lingBaoNextLevel.gameObject.activeSelf)
                {
                    m_lingBaoNextLevel.gameObject.SetActive(true);
                }
                m_lingBaoNextLevel.text = (unit.Level + 1).ToString();
            }
            else
            {
                m_lingBaoNextLevel.gameObject.SetActive(false);
            }

            SetLabelColor(m_LingBaoLevelLabel, m_BaseNameColor);
            SetLabelColor(m_LingBaoLevel, m_BaseAttrColor);
            SetLabelColor(m_lingBaoNextLevel, m_BaseAttrNextColor);

            for (int i = 0; i < m_BaseAttrNames.Length; i++)
            {
                if (i >= tabLevelUp.AttrIdList.Count)
                {
                    return;
                }

                int nAttrId = tabLevelUp.AttrIdList[i];
                int nAttrValue = tabLevelUp.AttrValueList[i];
                if (nAttrId < 0 || nAttrValue < 0)
                {
                    return;
                }

                m_BaseAttrNames[i].text = UITool.GetFormatAttrName(nAttrId) + ":";
                // The raw value is first adjusted by Utils.GetTeQuanAttrValue with the LingBao
                // privilege tag, then formatted for its property type.
                m_BaseAttrValues[i].text = UIManager.GetAttrValueTxt(
                    Utils.GetTeQuanAttrValue((EPropertyType)nAttrId, nAttrValue, EPrivilegeTagType.LingBao),
                    (EPropertyType)nAttrId);
                SetLabelColor(m_BaseAttrNames[i], m_BaseNameColor);
                SetLabelColor(m_BaseAttrValues[i], m_BaseAttrColor);
            }

            if (bIsMax == true)
            {
                for (int i = 0; i < m_BaseAttrNextValues.Length; i++)
                {
                    m_BaseAttrNextValues[i].gameObject.SetActive(false);
                }

                // m_qiangHuaMaxLevel's active state is read later by QiangHuaBtnOnClick to keep
                // the decompose and level-up buttons hidden.
                m_qiangHuaMaxLevel.SetActive(true);
                m_qiangHuaCost.SetActive(false);
                m_decomposeBtn.gameObject.SetActive(false);
                m_qiangHuaBtn.gameObject.SetActive(false);
            }
            else
            {
                m_qiangHuaMaxLevel.SetActive(false);
                m_qiangHuaCost.SetActive(true);
                Tab_LingBaoLevelUp tabNextLevelUp =
                    DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1);
                for (int i = 0; i < m_BaseAttrNextValues.Length; i++)
                {
                    if (i >= tabNextLevelUp.AttrIdList.Count)
                    {
                        return;
                    }

                    int nAttrId = tabNextLevelUp.AttrIdList[i];
                    // Shown value is the difference between rows, e.g. 120 now and 150 next gives
                    // "+30" after the privilege adjustment.
                    int nAttrValue = tabNextLevelUp.AttrValueList[i] - tabLevelUp.AttrValueList[i];
                    if (nAttrId < 0 || nAttrValue < 0)
                    {
                        return;
                    }

                    if (!m_BaseAttrNextValues[i].gameObject.activeSelf)
                    {
                        m_BaseAttrNextValues[i].gameObject.SetActive(true);
                    }
                    m_BaseAttrNextValues[i].text = "+" + Utils.GetTeQuanAttrValue((EPropertyType)nAttrId, nAttrValue, EPrivilegeTagType.LingBao);
                    SetLabelColor(m_BaseAttrNextValues[i], m_BaseAttrNextColor);
                }
            }


            // Maps each base attribute id to its table value; on a duplicate id the first value is
            // kept.
            Dictionary<int, int> nFakeValueList = new Dictionary<int, int>();
            for (int i = 0; i < tabInfo.AttrIdList.Count; i++)
            {
                int nId1 = tabInfo.AttrIdList[i];
                int nValue = tabInfo.AttrValueList[i];
                if (nFakeValueList.ContainsKey(nId1) == false)
                {
                    nFakeValueList.Add(nId1, nValue);
                }
            }
            int j = 0;
            // Base attributes the unit has not rolled yet, in table order; they fill the QiLing
            // slots after the unit's own attributes.
            List<int> unKnowAttr = new List<int>();
            for (int i = 0; i < tabInfo.AttrIdList.Count; i++)
            {
                int nAttrId = tabInfo.AttrIdList[i];
                bool bIsKnown = false;
                for (int k = 0; k < unit.AttrList.Count; k++)
                {
                    if (unit.AttrList[k].AttrId == nAttrId)
                    {
                        bIsKnown = true;
                        break;
                    }
                }

                if (!bIsKnown)
                {
                    unKnowAttr.Add(nAttrId);
                }
            }

            for (int i = 0; i < m_QiLingAttrNames.Length; i++)
            {
                if (i < unit.AttrList.Count)
                {
                    int nAttrId = unit.AttrList[i].AttrId;
                    int nAttrValue = unit.AttrList[i].Rate;
                    if (nAttrId < 0 || nAttrValue < 0)
                    {
                        return;
                    }

                    m_QiLingAttrNames[i].text = UITool.GetFormatAttrName(nAttrId) + ":";
                    m_QiLingAttrValues[i].text =
                        "+" + UIManager.GetAttrValueTxt((nFakeValueList[nAttrId] * nAttrValue / 10000), (EPropertyType)nAttrId);
                    m_QiLingRates[i].text = $"({nAttrValue / 100}%)";
                    nAttrValue = nAttrValue / 100;
                    if (nAttrValue > 0 && nAttrValue <= 20)
                    {
                        SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_White);
                        SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_White);
                        SetLabelColor(m_QiLingRates[i], m_UnLockColor_White);
                    }
                    else if (nAttrValue > 20 && nAttrValue <= 40)
                    {
                        SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Blue);
                        SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Blue);
                        SetLabelColor(m_QiLingRates[i], m_UnLockColor_Blue);
                    }
                    else if (nAttrValue > 40 && nAttrValue <= 60)
                    {
                        SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Purple);
                        SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Purple);
                        SetLabelColor(m_QiLingRates[i], m_UnLockColor_Purple);
                    }
                    else if (nAttrValue > 60 && nAttrValue <= 80)
                    {
                        SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Orange);
                        SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Orange);
                        SetLabelColor(m_QiLingRates[i], m_UnLockColor_Orange);
                    }
                    else if (nAttrValue > 80)
                    {
                        SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Red);
                        SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Red);
                        SetLabelColor(m_QiLingRates[i], m_UnLockColor_Red);
                    }
                }
                else
                {
                    // j points at the next unused unknown attribute, so each remaining slot takes
                    // a different one; they are shown with DefaultAttrValue in the lock color.
                    for (int k = j; k < unKnowAttr.Count; k++)
                    {
                        int nAttrId = unKnowAttr[k];
                        if (nAttrId >= 0)
                        {
                            int nAttrValue = tabQiLing.DefaultAttrValue;
                            m_QiLingAttrNames[i].text = UITool.GetFormatAttrName(nAttrId) + ":";
                            m_QiLingAttrValues[i].text =
                                "+" + UIManager.GetAttrValueTxt((nFakeValueList[nAttrId] * nAttrValue / 10000),
                                    (EPropertyType)nAttrId);
                            m_QiLingRates[i].text = StrDictionary.GetClientDictionaryString(1663019);
                            SetLabelColor(m_QiLingAttrNames[i], m_LockColor);
                            SetLabelColor(m_QiLingAttrValues[i], m_LockColor);
                            SetLabelColor(m_QiLingRates[i], m_LockColor);
                            j++;
                            break;
                        }
                    }
                }
            }
        }
        else
        {
            m_qiangHuaMaxLevel.SetActive(false);
            m_qiangHuaCost.SetActive(false);
            Tab_LingBaoBase tabBaseInfo = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
            if (tabBaseInfo == null)
            {
                return;
            }

            // Entries not owned preview the level-1 row, e.g. entry 23 uses row 23001.
            Tab_LingBaoLevelUp tabLevelUp = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(nId * 1000 + 1);
            if (tabLevelUp == null)
            {
                return;
            }

            Tab_LingBaoQiLing tabQiLing = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(tabBaseInfo.Type);
            if (tabQiLing == null)
            {
                return;
            }

            m_LingBaoLevel.text = "1";
            m_lingBaoNextLevel.gameObject.SetActive(false);

            SetLabelColor(m_LingBaoLevelLabel, m_LockColor);
            SetLabelColor(m_LingBaoLevel, m_LockColor);

            for (int i = 0; i < m_BaseAttrNames.Length; i++)
            {
                if (i >= tabLevelUp.AttrIdList.Count)
                {
                    return;
                }

                int nAttrId = tabLevelUp.AttrIdList[i];
                int nAttrValue = tabLevelUp.AttrValueList[i];
                if (nAttrId < 0 || nAttrValue < 0)
                {
                    return;
                }

                m_BaseAttrNames[i].text = UITool.GetFormatAttrName(nAttrId) + ":";
                m_BaseAttrValues[i].text = UIManager.GetAttrValueTxt(Utils.GetTeQuanAttrValue((EPropertyType)nAttrId, nAttrValue, EPrivilegeTagType.LingBao),
                    (EPropertyType)nAttrId);

                SetLabelColor(m_BaseAttrNames[i], m_LockColor);
                SetLabelColor(m_BaseAttrValues[i], m_LockColor);
            }

            for (int i = 0; i < m_BaseAttrNextValues.Length; i++)
            {
                m_BaseAttrNextValues[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < m_QiLingAttrNames.Length; i++)
            {
                if (i >= tabBaseInfo.AttrIdList.Count)
                {
                    return;
                }

                int nAttrId = tabBaseInfo.AttrIdList[i];
                int nAttrValue = tabQiLing.DefaultAttrValue;
                if (nAttrId < 0 || nAttrValue < 0)
                {
                    return;
                }

                m_QiLingAttrNames[i].text = UITool.GetFormatAttrName(nAttrId) + ":";
                // Preview value is the table value times DefaultAttrValue over 10000, e.g. 500 *
                // 2000 / 10000 = 100.
                m_QiLingAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(tabBaseInfo.AttrValueList[i] * nAttrValue / 10000, (EPropertyType)nAttrId);
                m_QiLingRates[i].text = StrDictionary.GetClientDictionaryString(1663019);
                SetLabelColor(m_QiLingAttrNames[i], m_LockColor);
                SetLabelColor(m_QiLingAttrValues[i], m_LockColor);
                SetLabelColor(m_QiLingRates[i], m_LockColor);
            }
        }
    }

    /// <summary>
    /// Refreshes the entry, then plays the attribute effect on all four level-up points and the
    /// item effect on the model root, each under its group name.
    /// </summary>
    private void OnLevelUpSuccess(int id)
    {
        UpdateLingBaoInfo(id);
        string path = "WSUIeffect/" + EFFECT_NAME_HENGXIAN;
        for (int i = 0; i < m_QiangHuaEffectPoints.Length; i++)
        {
            EffectManager.Instance.CreateEffect(path, m_QiangHuaEffectPoints[i], effectname: EFFECT_NAME_HENGXIAN,
                duration: 2000);
        }

        path = "WSUIeffect/" + EFFECT_NAME_ITEM;
        EffectManager.Instance.CreateEffect(path, m_FakeObjEffectRoot, effectname: EFFECT_NAME_ITEM,
            duration: 5000);
    }

    /// <summary>
    /// SetEffect runs after the refresh, so it compares the new rates with the m_MaxRate marks left
    /// by ShowLingBaoPanel.
    /// </summary>
    private void OnQiLingSuccess(int id)
    {
        UpdateLingBaoInfo(id);
        SMDLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(id);
        if (unit == null)
        {
            return;
        }

        SetEffect(unit.Id);
    }

    /// <summary>
    /// Refreshes costs, QiLing items, level labels, combat power, attributes, the list row's combat
    /// text, the unlock buttons and red points after a server change. It leaves the list selection,
    /// the state roots and the tab as they are.
    /// </summary>
    private void UpdateLingBaoInfo(int nId)
    {
        SMDLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);
        bool bIsMax = false;
        if (unit == null)
        {
            return;
        }

        Tab_LingBaoBase tabInfo = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(unit.Id);
        if (tabInfo == null)
        {
            return;
        }

        Tab_LingBaoType tabType = DataInstance<Tab_LingBaoType>.Instance.GetDataById(unit.Id / 10);
        if (tabType == null)
        {
            return;
        }

        Tab_LingBaoQiLing tabQiLing = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(tabInfo.Type);
        if (tabQiLing == null)
        {
            return;
        }

        m_QiLingConfig = tabQiLing;

        Tab_LingBaoLevelUp tabLevelUp =
            DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
        // Computed before the null check on the current row, so an id at its last row gets bIsMax
        // true.
        bIsMax = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1) == null;
        if (tabLevelUp == null)
        {
            return;
        }

        m_MoneyType = tabLevelUp.MoneyType;
        m_MoneyCost = tabLevelUp.MoneyCost;
        SetMoneyCount(tabLevelUp.MoneyType, tabLevelUp.MoneyCost);
        SetMoneyIcon(tabInfo.Type);

        SetQiLingGo(unit);
        SetQiLingBtn(tabQiLing);

        m_LingBaoLevel.text = unit.Level.ToString();
        if (bIsMax == false)
        {
            if (!m_lingBaoNextLevel.gameObject.activeSelf)
            {
                m_lingBaoNextLevel.gameObject.SetActive(true);
            }
            m_lingBaoNextLevel.text = (unit.Level + 1).ToString();
        }
        else
        {
            m_lingBaoNextLevel.gameObject.SetActive(false);
        }

        m_combatShow.SetCombat(LingBaoData.GetLingBaoCombatPower(unit.Id), false, true);

        ShowAttrInfo(nId);
        SetLingBaoItemCombatPower(nId);
        UpdateUnLockBtnState(nId);
        
        m_qiLingBtnRedPoint.SetActive(LingBaoData.CheckQiLingRedPoint(nId));
        m_qiangHuaBtnRedPoint.SetActive(LingBaoData.CheckLevelUpRedPoint(nId));
        
        m_QiLingRedPoint.SetActive(IsShowQiLingRedPoint(nId));
        m_LevelUpRedPoint.SetActive(IsShowLevelUpRedPoint(nId));
        m_DecomposeRedPoint.SetActive(LingBaoData.CheckDecomposeRedPoint());
    }

    /// <summary>
    /// Sets the row's name and type color and collapses its child list. It clears NGUI onClick and
    /// assigns the UIEventListener delegate by replacement, so rebuilding the list does not stack
    /// handlers.
    /// </summary>
    private void ResetLingBaoParent(Transform trans, Tab_LingBaoType data)
    {
        if (data == null)
        {
            return;
        }

        Transform name = trans.Find("Name");
        if (name != null)
        {
            UIManager.SetLabel(name.GetComponent<UILabel>(), data.Name);
            SetLingBaoParentColor(name.GetComponent<UILabel>(), data.Id);
        }

        Transform list = trans.Find("ChildList");
        if (list != null)
        {
            list.gameObject.SetActive(false);
        }

        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnLingBaoParentBtnRealClick;
        }
    }

    /// <summary>
    /// bNew reuses the ChildList's first child; otherwise that child is cloned, including any text
    /// it already holds, and then renamed and relabelled.
    /// </summary>
    private void ResetLingBaoItem(Transform list, Tab_LingBaoBase data, bool bNew)
    {
        if (data == null)
        {
            return;
        }

        GameObject go = null;
        if (bNew)
        {
            go = list.GetChild(0).gameObject;
        }
        else
        {
            go = UnityEngine.Object.Instantiate(list.GetChild(0).gameObject, list);
        }

        // The numeric name is the lookup key used by every routine that parses item rows back into
        // ids.
        go.name = data.Id.ToString();
        Transform child = go.transform.Find("Name");
        if (child != null)
        {
            UIManager.SetLabel(child.GetComponent<UILabel>(), data.Name);
            int nType = data.Type;
            // Types 1 to 5 get fixed colors; any other type keeps the prefab's color.
            switch (nType)
            {
                case 1:
                    child.GetComponent<UILabel>().color = Utils.GetColorByString(m_UnLockColor_Purple);
                    break;
                case 2:
                    child.GetComponent<UILabel>().color = Utils.GetColorByString(m_UnLockColor_Orange);
                    break;
                case 3:
                    child.GetComponent<UILabel>().color = Utils.GetColorByString(m_UnLockColor_Red);
                    break;
                case 4:
                    child.GetComponent<UILabel>().color = Utils.GetColorByString("ECD77B");
                    break;
                case 5:
                    child.GetComponent<UILabel>().color = Utils.GetColorByString("ECD77B");
                    break;
            }
        }

        child = go.transform.Find("Combat");
        if (child != null)
        {
            // Owned entries show a prefix string plus combat power; locked ones show one of two
            // strings by UnlockType and other types leave the label unchanged.
            if (CheckUnLock(data.Id))
            {
                UIManager.SetLabel(child.GetComponent<UILabel>(),
                    StrDictionary.GetClientDictionaryString(1663020) +
                    LingBaoData.GetLingBaoCombatPower(data.Id).ToString());
            }
            else
            {
                int nType = data.UnlockType;
                if (nType == 1)
                {
                    UIManager.SetLabel(child.GetComponent<UILabel>(),
                        StrDictionary.GetClientDictionaryString(1663021));
                }
                else if (nType == 2)
                {
                    UIManager.SetLabel(child.GetComponent<UILabel>(),
                        StrDictionary.GetClientDictionaryString(1663022));
                }
            }
        }

        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnLingBaoItemBtnRealClick;
        }
    }

    /// <summary>
    /// Collapses every parent row and returns the index of go in the table, or 0 when go is null or
    /// not a direct child.
    /// </summary>
    private int SetAllParentChildFalse(GameObject go)
    {
        int nIndex = 0;
        for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
        {
            Transform trans = m_LingBaoList.transform.GetChild(i);
            if (trans != null)
            {
                SetParentActive(trans, false);
                if (trans.gameObject == go)
                {
                    nIndex = i;
                }
            }
        }

        return nIndex;
    }

    /// <summary>
    /// Opening repositions the child grid so items are laid out, and flips the arrow vertically.
    /// Closing also turns off the highlight, which opening leaves alone.
    /// </summary>
    private void SetParentActive(Transform trans, bool bActive)
    {
        Transform child = trans.Find("ChildList");
        if (child != null)
        {
            child.gameObject.SetActive(bActive);
            if (bActive)
            {
                UIGrid grid = child.GetComponent<UIGrid>();
                if (grid != null)
                {
                    grid.Reposition();
                }
            }
        }

        child = trans.Find("Arrow");
        if (child != null)
        {
            child.GetComponent<UISprite>().flip = bActive ? UIBasicSprite.Flip.Vertically : UIBasicSprite.Flip.Nothing;
        }

        if (!bActive)
        {
            child = trans.Find("HeightLight");
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Updates the Combat label of the item named nId; the break leaves only the inner loop, so
    /// other parents are still scanned.
    /// </summary>
    private void SetLingBaoItemCombatPower(int nId)
    {
        for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
        {
            Transform parentChild = m_LingBaoList.transform.GetChild(i);
            if (parentChild != null)
            {
                Transform childList = parentChild.Find("ChildList");
                if (childList != null)
                {
                    for (int j = 0; j < childList.childCount; j++)
                    {
                        Transform itemChild = childList.GetChild(j);
                        if (itemChild != null)
                        {
                            int id = -1;
                            if (int.TryParse(itemChild.gameObject.name, out id))
                            {
                                if (id == nId)
                                {
                                    Transform combatChild = itemChild.transform.Find("Combat");
                                    if (combatChild != null)
                                    {
                                        UIManager.SetLabel(combatChild.GetComponent<UILabel>(),
                                            StrDictionary.GetClientDictionaryString(1663020) +
                                            LingBaoData.GetLingBaoCombatPower(nId).ToString());
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the selected entry's tab and button red points from CurId, then each item's RedPoint
    /// from four checks. Each parent's RedPoint is lit when any of its items is lit. Every item and
    /// parent row must have a RedPoint child.
    /// </summary>
    private void SetLeftListRedPoint()
    {
        //选中的神兵按钮的小红点
        m_qiLingBtnRedPoint.SetActive(LingBaoData.CheckQiLingRedPoint(CurId));
        m_qiangHuaBtnRedPoint.SetActive(LingBaoData.CheckLevelUpRedPoint(CurId));
        
        m_QiLingRedPoint.SetActive(IsShowQiLingRedPoint(CurId));
        m_LevelUpRedPoint.SetActive(IsShowLevelUpRedPoint(CurId));
        m_DecomposeRedPoint.SetActive(LingBaoData.CheckDecomposeRedPoint());

        for (int i = 0; i < m_LingBaoList.transform.childCount; i++)
        {
            Transform parentChild = m_LingBaoList.transform.GetChild(i);
            if (parentChild != null)
            {
                Transform childList = parentChild.Find("ChildList");
                if (childList != null)
                {
                    bool bRed = false;
                    for (int j = 0; j < childList.childCount; j++)
                    {
                        Transform itemChild = childList.GetChild(j);
                        if (itemChild != null)
                        {
                            int id = -1;
                            if (int.TryParse(itemChild.gameObject.name, out id))
                            {
                                bool bUnlockRed = LingBaoData.CheckUnLockRedPoint(id);
                                bool bLvUpRed = LingBaoData.CheckLevelUpRedPoint(id);
                                bool bQiLingRed = LingBaoData.CheckQiLingRedPoint(id);
                                // The local check limits the decompose hint to entries the player
                                // owns.
                                bool bDecomposeRed = CheckDecomposeRedPoint(id);
                                itemChild.Find("RedPoint").gameObject.SetActive(bUnlockRed || bLvUpRed || bQiLingRed || bDecomposeRed);
                                bRed |= bUnlockRed || bLvUpRed || bQiLingRed || bDecomposeRed;
                            }
                        }
                    }

                    parentChild.Find("RedPoint").gameObject.SetActive(bRed);
                }
            }
        }
    }

    /// <summary>
    /// True only for an owned entry while LingBaoData reports a decompose red point.
    /// </summary>
    private bool CheckDecomposeRedPoint(int nId)
    {
        if (!CheckUnLock(nId))
        {
            return false;
        }
        if (LingBaoData.CheckDecomposeRedPoint())
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Clears values, next values, the level texts and all QiLing texts; base attribute names are
    /// left unchanged.
    /// </summary>
    private void ClearLabel()
    {
        m_LingBaoLevel.text = "";
        m_lingBaoNextLevel.text = "";
        for (int i = 0; i < m_BaseAttrNames.Length; i++)
        {
            m_BaseAttrValues[i].text = "";
        }

        for (int i = 0; i < m_BaseAttrNextValues.Length; i++)
        {
            m_BaseAttrNextValues[i].text = "";
        }

        for (int i = 0; i < m_QiLingAttrNames.Length; i++)
        {
            m_QiLingAttrNames[i].text = "";
            m_QiLingAttrValues[i].text = "";
            m_QiLingRates[i].text = "";
        }
    }

    /// <summary>
    /// Linear scan of the owned list; an empty or null list gives false, and a null element ends
    /// the scan with false.
    /// </summary>
    private bool CheckUnLock(int nId)
    {
        if (LingBaoData.LingBaoList == null || LingBaoData.LingBaoList.Count == 0)
        {
            return false;
        }

        for (int i = 0; i < LingBaoData.LingBaoList.Count; i++)
        {
            if (LingBaoData.LingBaoList[i] == null)
            {
                return false;
            }

            if (LingBaoData.LingBaoList[i].Id == nId)
            {
                return true;
            }
        }

        return false;
    }

    private void SetLabelColor(UILabel nLabel, string nColor)
    {
        Color color = Utils.GetColorByString(nColor);
        nLabel.color = color;
    }

    /// <summary>
    /// Parent rows use the same type-to-color mapping as item names; ids other than 1 to 5 keep
    /// their color.
    /// </summary>
    private void SetLingBaoParentColor(UILabel nLabel, int nId)
    {
        switch (nId)
        {
            case 1:
                SetLabelColor(nLabel, m_UnLockColor_Purple);
                break;
            case 2:
                SetLabelColor(nLabel, m_UnLockColor_Orange);
                break;
            case 3:
                SetLabelColor(nLabel, m_UnLockColor_Red);
                break;
            case 4:
                SetLabelColor(nLabel, "ECD77B");
                break;
            case 5:
                SetLabelColor(nLabel, "ECD77B");
                break;
            default:
                return;
        }
    }

    /// <summary>
    /// User clicks add a sound; the auto-select routines call OnLingBaoParentBtnClick directly so
    /// no sound plays.
    /// </summary>
    private void OnLingBaoParentBtnRealClick(GameObject go)
    {
        OnLingBaoParentBtnClick(go);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    /// <summary>
    /// Toggles the row. Clicking a new row collapses all, expands it and, with auto-first on,
    /// selects its first item. Clicking the expanded row again only collapses it. In both cases the
    /// row is highlighted and scrolled to.
    /// </summary>
    public void OnLingBaoParentBtnClick(GameObject go)
    {
        int nIndex = SetAllParentChildFalse(go);
        if (LastClickGo != go)
        {
            SetParentActive(go.transform, true);
            if (m_IsAutoSelectFirst)
            {
                Transform list = go.transform.Find("ChildList");
                if (list != null)
                {
                    if (list.childCount > 0)
                    {
                        OnLingBaoItemBtnClick(list.GetChild(0).gameObject);
                    }
                }
            }
        }

        if (LastClickGo != null)
        {
            Transform child = LastClickGo.transform.Find("HeightLight");
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
        }

        Transform child1 = go.transform.Find("HeightLight");
        if (child1 != null)
        {
            child1.gameObject.SetActive(true);
        }

        m_LingBaoList.Reposition();
        // Scrolls to the clicked row's position, e.g. index 2 gives offset 140.
        UIManager.SetScrollViewOffset(m_ScrollView, nIndex * m_Offset);
        if (LastClickGo == go)
        {
            LastClickGo = null;
        }
        else
        {
            LastClickGo = go;
        }

        m_ScrollView.RestrictWithinBounds(true);
    }

    private void OnLingBaoItemBtnRealClick(GameObject go)
    {
        OnLingBaoItemBtnClick(go);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    /// <summary>
    /// The name must parse to an id with a base table row. Pending unlock effects are stopped, the
    /// previous selection marker is restored and this button is disabled as the new marker. The
    /// entry is then shown and the stored tab applied, with -1 treated as tab 0.
    /// </summary>
    public void OnLingBaoItemBtnClick(GameObject go)
    {
        int nId = -1;
        if (int.TryParse(go.name, out nId) == false)
        {
            return;
        }

        var data = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }

        StopUnLockEffect();
        if (LastClickButton != null)
        {
            LastClickButton.isEnabled = true;
            LastClickButton.transform.Find("Combat").GetComponent<UILabel>().color =
                Utils.GetColorByString(m_BaseAttrColor);
        }

        UIButton comp = go.GetComponent<UIButton>();
        if (comp != null)
        {
            comp.isEnabled = false;
            LastClickButton = comp;
            go.transform.Find("Combat").GetComponent<UILabel>().color = Utils.GetColorByString("2D303C");
        }

        CurId = nId;
        ClearLabel();
        ShowLingBaoPanel(nId);
        switch (mCurTabIndex)
        {
            case -1:
            case 0:
                QiangHuaBtnOnClick();
                break;
            case 1:
                QiLingBtnOnClick();
                break;
        }
    }

    /// <summary>
    /// Removing the stored coroutine keeps a pending 0.6 second recolour from reaching the next
    /// entry's model.
    /// </summary>
    private void StopUnLockEffect()
    {
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_JIESUO);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_ITEM);
        RemoveCoroutine(m_unLockFakeObjCor);
    }

    /// <summary>
    /// Removes attribute, model and cost item effects so they do not carry over to the other tab.
    /// </summary>
    private void StopEffectOnChangeTab()
    {
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_HENGXIAN);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_ITEM);
        EffectManager.Instance.RemoveByGroupName("WS_UI_djshiyong_01_Tip");
    }

    /// <summary>
    /// Acts only when the unlocked id is still selected and its unit now exists. It switches to the
    /// owned state, refreshes costs, QiLing items, attributes, level, combat power and red points,
    /// plays the unlock effect and schedules the model recolour.
    /// </summary>
    private void OnUnLockSuccess(int nId)
    {
        if (CurId == nId && LingBaoData.GetLingBaoUnitById(nId) != null)
        {
            m_UnlockGo.SetActive(true);
            m_LevelGo.SetActive(false);
            m_ItemGo.SetActive(false);

            SMDLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);
            if (unit == null)
            {
                return;
            }
            SetQiLingGo(unit);
            Tab_LingBaoBase tabInfo = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(unit.Id);
            if (tabInfo != null)
            {
                Tab_LingBaoQiLing tabQiLing =
                    DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(tabInfo.Type);
                if (tabQiLing != null)
                {
                    SetQiLingBtn(tabQiLing);
                }

                SetMoneyIcon(tabInfo.Type);
            }
            Tab_LingBaoLevelUp tabLevelUp =
                DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
            if (tabLevelUp != null)
            {
                SetMoneyCount(tabLevelUp.MoneyType, tabLevelUp.MoneyCost);
            }

            bool bMax = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1) ==
                        null;

            ShowAttrInfo(nId);
            SetLingBaoItemCombatPower(nId);
            m_LingBaoLevel.text = unit.Level.ToString(); 
            if (bMax == false)
            {
                if (!m_lingBaoNextLevel.gameObject.activeSelf)
                {
                    m_lingBaoNextLevel.gameObject.SetActive(true);
                }
                m_lingBaoNextLevel.text = (unit.Level + 1).ToString();
            }
            else
            {
                m_lingBaoNextLevel.gameObject.SetActive(false);
            }

            m_combatShow.SetCombat(LingBaoData.GetLingBaoCombatPower(nId), false, true);

            m_qiLingBtnRedPoint.SetActive(LingBaoData.CheckQiLingRedPoint(nId));
            m_qiangHuaBtnRedPoint.SetActive(LingBaoData.CheckLevelUpRedPoint(nId));
            
            m_QiLingRedPoint.SetActive(IsShowQiLingRedPoint(nId));
            m_LevelUpRedPoint.SetActive(IsShowLevelUpRedPoint(nId));
            m_DecomposeRedPoint.SetActive(LingBaoData.CheckDecomposeRedPoint());
            
            //神兵解锁特效播放
            string path = "WSUIeffect/" + EFFECT_NAME_JIESUO;
            EffectManager.Instance.CreateEffect(path, m_FakeObjEffectRoot, effectname: EFFECT_NAME_JIESUO,
                duration: 1900);

            // Kept in a field so StopUnLockEffect can remove it if another entry is selected
            // first.
            m_unLockFakeObjCor = StartUnLockFakeObj();
            AddAndProcessCoroutine(m_unLockFakeObjCor);
        }
    }

    /// <summary>
    /// Waits 0.6 seconds before the recolour in SetBigIconUnLock.
    /// </summary>
    public IEnumerator StartUnLockFakeObj()
    {
        yield return new WaitForSeconds(0.6f);
        SetBigIconUnLock();
    }

    /// <summary>
    /// Walks the same path as Update and writes GrayRange 0 to undo the grey, then shows Bone001.
    /// Turning FakeObjModel off and on again restarts the model object.
    /// </summary>
    private void SetBigIconUnLock()
    {
        Transform fakeObjTrans =
            GameManager.gameManager.ActiveScene.FakeObjRoot.transform.Find("TransformOff");
        if (fakeObjTrans == null)
        {
            return;
        }

        fakeObjTrans = fakeObjTrans.transform.Find(m_CurModelId.ToString());
        if (fakeObjTrans == null)
        {
            return;
        }

        fakeObjTrans = fakeObjTrans.transform.Find("Model");
        if (fakeObjTrans == null)
        {
            return;
        }

        SkinnedMeshRenderer[] skms = fakeObjTrans.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        for (int i = 0; i < skms.Length; i++)
        {
            skms[i].GetPropertyBlock(m_prop);
            m_prop.SetFloat(ShaderProp.GrayRange, 0f);
            m_prop.SetFloat(ShaderProp.GrayPow, 0f);
            skms[i].SetPropertyBlock(m_prop);
        }

        fakeObjTrans = fakeObjTrans.transform.Find("Bone001");
        if (fakeObjTrans != null)
        {
            fakeObjTrans.gameObject.SetActive(true);
            
            if(m_BigIcon != null)
            {
                m_BigIcon.FakeObjModel.SetActive(false);
                m_BigIcon.FakeObjModel.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Only a client-side check and the request happen here; the panel changes when
    /// Event_LingBaoUnLockSuccess reaches OnUnLockSuccess.
    /// </summary>
    public void OnUnLockBtnClick()
    {
        if (!LingBaoData.CanUnLockLingBao(CurId, true))
        {
            return;
        }

        CG_UnlockLingBao_Ask ask = new CG_UnlockLingBao_Ask();
        ask.Id = CurId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// 强化界面点击分解按钮
    /// </summary>
    public void OnDecomposeBtnClick()
    {
        // Opens the decompose UI; when Event_UpdateInfoAfterLingBaoDecompose is raised,
        // UpdateInfoAfterDecompose refreshes the cost label.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIManager.ShowUI(ClientUIID.UIID_DECOMPOSE);
    }
    
    private void ChangeQianghuaTab()
    {
        QiangHuaBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }
    
    private void ChangeQiLingTab()
    {
        QiLingBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    /// <summary>
    /// Switches to tab 0. The decompose and level-up buttons follow m_qiangHuaMaxLevel, so
    /// ShowAttrInfo must have set that flag for the current entry first.
    /// </summary>
    public void QiangHuaBtnOnClick()
    {
        StopEffectOnChangeTab();
        mCurTabIndex = 0;
        m_qiangHuaBtnUnSelect.SetActive(false);
        m_qiangHuaBtnSelect.SetActive(true);
        m_qiLingBtnUnSelect.SetActive(true);
        m_qiLingBtnSelect.SetActive(false);
        if (m_qiangHuaMaxLevel.activeSelf)
        {
            m_decomposeBtn.gameObject.SetActive(false);
            m_qiangHuaBtn.gameObject.SetActive(false);
        }
        else
        {
            m_decomposeBtn.gameObject.SetActive(true);
            m_qiangHuaBtn.gameObject.SetActive(true);
        }
        
        m_qiLingBtn.gameObject.SetActive(false);
        m_qiangHuaPanel.SetActive(true);
        m_qiLingPanel.SetActive(false);
    }

    /// <summary>
    /// Switches to tab 1. The level-up tab's buttons are hidden, and the QiLing button shows unless
    /// m_qiLingMaxLevel was set by SetQiLingGo.
    /// </summary>
    public void QiLingBtnOnClick()
    {
        StopEffectOnChangeTab();
        mCurTabIndex = 1;
        m_qiangHuaBtnUnSelect.SetActive(true);
        m_qiangHuaBtnSelect.SetActive(false);
        m_qiLingBtnUnSelect.SetActive(false);
        m_qiLingBtnSelect.SetActive(true);
        m_decomposeBtn.gameObject.SetActive(false);
        m_qiangHuaBtn.gameObject.SetActive(false);
        if (m_qiLingMaxLevel.activeSelf)
        {
            m_qiLingBtn.gameObject.SetActive(false);
        }
        else
        {
            m_qiLingBtn.gameObject.SetActive(true);
        }

        m_qiangHuaPanel.SetActive(false);
        m_qiLingPanel.SetActive(true);
    }

    /// <summary>
    /// Uses m_QiLingConfig from the last ShowLingBaoPanel, UpdateLingBaoInfo or OnUnLockSuccess, so
    /// it checks costs of the entry last refreshed.
    /// </summary>
    public void OnQiLingBtnClick()
    {
        if (!LingBaoData.IsEnoughQiLingCostItem(m_QiLingConfig))
        {
            return;
        }

        CG_LingBaoQiLing_Ask ask = new CG_LingBaoQiLing_Ask();
        ask.Id = CurId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Checks the current level row's money cost; when money is short it shows tip 1663018 and
    /// sends nothing.
    /// </summary>
    public void OnLevelUpBtnClick()
    {
        SMDLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(CurId);
        if (unit == null)
        {
            return;
        }

        Tab_LingBaoLevelUp tabLevelUp =
            DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
        if (tabLevelUp == null)
        {
            return;
        }

        if ((GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(tabLevelUp.MoneyType) <
             tabLevelUp.MoneyCost))
        {
            MessageTipManager.ShowTips(1663018);
            return;
        }

        CG_LingBaoLevelUp_Ask ask = new CG_LingBaoLevelUp_Ask();
        ask.Id = CurId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Owned amount below the need, e.g. 800 against 1000, gives "[FF5D6B]800[-]/1000" in NGUI
    /// color markup and disables the button. A negative amount or need leaves the label and button
    /// unchanged.
    /// </summary>
    private void SetMoneyCount(int nType, int nNeed)
    {
        long nTotal = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(nType);
        if (nTotal < 0 || nNeed < 0)
        {
            return;
        }

        if (nTotal < nNeed)
        {
            m_qiangHuaCostLabel.text = $"[FF5D6B]{nTotal}[-]/{nNeed}";
            m_qiangHuaBtn.isEnabled = false;
        }
        else
        {
            m_qiangHuaCostLabel.text = $"[FFFFFFFF]{nTotal}[-]/{nNeed}";
            m_qiangHuaBtn.isEnabled = true;
        }
    }

    /// <summary>
    /// Shows the max state only when the unit has every base attribute and each rate is at least
    /// 20000. E.g. 3 of 3 attributes all at 20000 or higher hide the cost items and the QiLing
    /// button.
    /// </summary>
    private void SetQiLingGo(SMDLingBaoUnit vUnit)
    {
        Tab_LingBaoBase tabInfo = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(vUnit.Id);
        if (tabInfo == null)
        {
            return;
        }
        
        if (tabInfo.AttrIdList.Count ==vUnit.AttrList.Count)
        {
            int nCount = 0;
            for (int i = 0; i < vUnit.AttrList.Count; i++)
            {
                if (vUnit.AttrList[i].Rate >= 20000)
                {
                    nCount++;
                }
            }

            if (nCount == vUnit.AttrList.Count)
            {
                m_qiLingItemRoot.SetActive(false);
                m_qiLingMaxLevel.SetActive(true);
                m_qiLingBtn.gameObject.SetActive(false);
            }
            else
            {
                m_qiLingItemRoot.SetActive(true);
                m_qiLingMaxLevel.SetActive(false);
            }
        }
        else
        {
            m_qiLingItemRoot.SetActive(true);
            m_qiLingMaxLevel.SetActive(false);
        }
    }

    /// <summary>
    /// Builds a cell for each cost pair with id of 0 or more and a positive count, reusing cells by
    /// index. ItemCountList must be at least as long as ItemIdList. The QiLing button is enabled
    /// only when all costs are covered.
    /// </summary>
    private void SetQiLingBtn(Tab_LingBaoQiLing vData)
    {
        if (vData == null || m_QiLingItemGrid == null)
            return;

        int nCurItemCount = 0;
        for (int i = 0; i < vData.ItemIdList.Count; i++)
        {
            int itemId = vData.ItemIdList[i];
            int itemCount = vData.ItemCountList[i];

            if (itemId >= 0 && itemCount > 0)
            {
                GameObject itemGrid = UITool.GetOrCreateGo(nCurItemCount, m_QiLingItemGrid.transform, m_qiLingItem);
                var item = this.CheckAndAddComp<UIItemCtrl>(itemGrid);
                int ownedCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
                CItem citem = new CItem { ItemId = itemId, ItemCount = ownedCount };
                item.SetNeedCount(itemCount, true, true);
                
                item.ChangeItem(citem, bitNum);
                item.SetBtnOnClickNoneBtn();
                nCurItemCount++;
            }
        }

        UITool.SetChildActiveFalse(nCurItemCount, m_QiLingItemGrid.transform);

        m_QiLingItemGrid.Reposition();

        bool isEnough = LingBaoData.IsEnoughQiLingCostItem(vData);
        m_qiLingBtn.isEnabled = isEnough;
    }

    /// <summary>
    /// Trace per slot: a rate of 10000 with an unmarked slot marks it and plays once. A marked slot
    /// plays nothing. An unmarked slot below 10000 plays each time. The model effect and one effect
    /// on every QiLing cost cell follow.
    /// </summary>
    private void SetEffect(int nId)
    {
        SMDLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);

        string path = "WSUIeffect/" + EFFECT_NAME_HENGXIAN;
        if (unit != null)
        {
            for (int i = 0; i < unit.AttrList.Count; i++)
            {
                int nRate = unit.AttrList[i].Rate;
                if (nRate >= 0)
                {
                    if (nRate == 10000)
                    {
                        if (m_MaxRate[i] == false)
                        {
                            m_MaxRate[i] = true;
                            EffectManager.Instance.CreateEffect(path, m_QiLingEffectPoints[i],
                                effectname: EFFECT_NAME_HENGXIAN,
                                duration: 2000);
                        }
                    }

                    if (m_MaxRate[i] == false)
                    {
                        EffectManager.Instance.CreateEffect(path, m_QiLingEffectPoints[i],
                            effectname: EFFECT_NAME_HENGXIAN,
                            duration: 2000);
                    }
                }
            }

            path = "WSUIeffect/" + EFFECT_NAME_ITEM;
            EffectManager.Instance.CreateEffect(path, m_FakeObjEffectRoot, effectname: EFFECT_NAME_ITEM,
                duration: 5000);

            for (int i = 0; i < m_QiLingItemGrid.transform.childCount; i++)
            {
                Transform trans = m_QiLingItemGrid.transform.GetChild(i);
                if (trans != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", trans.gameObject,
                        effectname: "WS_UI_djshiyong_01_Tip", duration: 1000);
                }
            }
        }
    }
    
    /// <summary>
    /// Chooses the cost icon sprite by type 1 to 5; other types keep the current sprite.
    /// </summary>
    private void SetMoneyIcon(int nType)
    {
        switch (nType)
        {
            case 1:
                m_qiLingCostIcon.spriteName = "gold_030";
                break;
            case 2:
                m_qiLingCostIcon.spriteName = "gold_031";
                break;
            case 3:
                m_qiLingCostIcon.spriteName = "gold_032";
                break;
            case 4:
                m_qiLingCostIcon.spriteName = "gold_033";
                break;
            case 5:
                m_qiLingCostIcon.spriteName = "gold_034";
                break;
            default:
                return;
        }
    }

    /// <summary>
    /// Parent for model effects: level-up, QiLing and unlock effects are created here.
    /// </summary>
    private GameObject				m_FakeObjEffectRoot;
    /// <summary>
    /// Pending coroutine from OnUnLockSuccess, removed by StopUnLockEffect.
    /// </summary>
    private IEnumerator				m_unLockFakeObjCor;
    private GameObject				m_qiangHuaBtnUnSelect;
    private GameObject				m_qiangHuaBtnSelect;
    private GameObject				m_qiLingBtnUnSelect;
    private GameObject				m_qiLingBtnSelect;
    private GameObject				m_qiangHuaPanel;
    private GameObject				m_qiLingPanel;
    private GameObject				m_qiLingItemRoot;
    private GameObject				m_qiangHuaCost;
    private GameObject				m_qiangHuaMaxLevel;
    private GameObject				m_qiLingMaxLevel;
    private GameObject				m_qiLingItem;
    private UIGrid					m_QiLingItemGrid;
    private GameObject				m_qiLingItemEffectRoot;
    private GameObject				m_qiLingBtnRedPoint;
    private GameObject				m_qiangHuaBtnRedPoint;
    private UILabel					m_qiangHuaCostLabel;
    private UISprite				m_qiLingCostIcon;
    private int						m_MoneyType;
    private int						m_MoneyCost;
    private UIButton				m_decomposeBtn;
    private UIButton				m_qiangHuaBtn;
    private UIButton				m_qiLingBtn;
    private GameObject[]			m_QiangHuaEffectPoints = new GameObject[4]; //显示强化属性特效的挂点
    private GameObject[]			m_QiLingEffectPoints = new GameObject[4]; //显示棋灵属性特效的挂点
    private int						mCurTabIndex = -1; //当前棋灵界面的标签 -1：初始值, 0：强化, 1：棋灵
    /// <summary>
    /// Per QiLing slot, whether its rate was at 10000 when last checked; set in ShowLingBaoPanel
    /// and SetEffect.
    /// </summary>
    private bool[]					m_MaxRate = new bool[4];
    private const string			EFFECT_NAME_HENGXIAN = "WS_UI_shuxingtisheng_01";
    private const string			EFFECT_NAME_ITEM = "WS_UI_lingbao_02";    //fakeObj上特效名字
    /// <summary>
    /// QiLing cost row of the entry last refreshed; read by OnQiLingBtnClick.
    /// </summary>
    private Tab_LingBaoQiLing		m_QiLingConfig = null;
    /// <summary>
    /// Set by InitContent for the matching auto-select and read by ShowLingBaoPanel to force the
    /// tab.
    /// </summary>
    private bool 					m_isFromUpUI_LevelUp = false;
    private bool 					m_isFromUpUI_QiLing = false;

    /// <summary>
    /// After a decompose only the level-up cost label and button of the selected entry are
    /// refreshed.
    /// </summary>
    private void UpdateInfoAfterDecompose()
    {
        SMDLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(CurId);

        if (unit == null)
        {
            return;
        }

        Tab_LingBaoLevelUp tabLevelUp =
            DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
        if (tabLevelUp == null)
        {
            return;
        }

        SetMoneyCount(tabLevelUp.MoneyType, tabLevelUp.MoneyCost);
    }

    /// <summary>
    /// Hides the privilege button when IsTishenAndIOS is true. Otherwise it takes the first gift of
    /// type 18 and sets the status label from that gift's mission data. The button shows while the
    /// server level lies within WorldLvList[0] to WorldLvList[1] inclusive, e.g. 60 within 50-80.
    /// </summary>
    private void CheckPrivilege()
    {
        if (GfxLogicBrige.Instance.IsTishenAndIOS())
        {
            GetAttrList().m_lstUIButton[7].gameObject.SetActive(false);
            return;
        }
        Tab_IapGift2 giftData = null;
        foreach (var item in DataInstance<Tab_IapGift2>.Instance.GetData())
        {
            if (item.Value.Type == 18) // 18是特权礼包
            {
                giftData = item.Value;
                break;
            }
        }

        if (giftData == null) return;
        Tab_RMB rmbData = DataInstance<Tab_RMB>.Instance.GetDataById(giftData.RmbIdList[0]);
        var missionId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbData.MDId);
        m_PrivilegeStateLabel.text = missionId > 0 ? StrDictionary.GetClientDictionaryString(40000032) : StrDictionary.GetClientDictionaryString(40000031);
        var serverLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        bool isShow = serverLevel >= giftData.WorldLvList[0] && serverLevel <= giftData.WorldLvList[1];
        GetAttrList().m_lstUIButton[7].gameObject.SetActive(isShow);
    }

    /// <summary>
    /// Stores cached info 6 for the target UI before opening it.
    /// </summary>
    private void OnClickPrivilege()
    {
        UIManager.AddCacheUIInfoToUI((int)ClientUIID.UIID_MILITARYPRIVILEGE, 6);
        UIManager.ShowUI(ClientUIID.UIID_MILITARYPRIVILEGE);
    }
}
