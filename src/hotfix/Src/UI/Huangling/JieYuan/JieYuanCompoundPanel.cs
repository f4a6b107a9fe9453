/*
 * Runs a compound panel for compound rows whose Type / 100 equals 9. InitPanel builds a two-level
 * list: parents come from the supplied compound type rows, and children are the matching
 * Tab_ItemCompoundBase rows. Selecting a child stores its id in m_CurId, and InitComposePanel then
 * fills the target preview, up to three requirement slots, the rate or cost display and the help
 * parameters, collecting material guids into m_MaterialUnits. OnComposeBtnClick sends those guids
 * with m_TargetId, and the Event_JieYuanCompoundRefresh event re-runs InitComposePanel. A
 * selection can be requested in advance through the UIManager cache value or
 * JieYuanData.CurrentItemId; CheckSelectItem applies it once the list exists.
 */
using Games.GlobeDefine;
using Games.Item;
using Google.Protobuf.Collections;
using Shark;
using UnityEngine;
using System.Collections.Generic;
using GCGame;
using GCGame.Table;


public class JieYuanCompoundPanel : ComponentBase
{
    /// <summary>
    /// Read through the game manager on every access. CurrentItemId is used as the index of the
    /// parent to open automatically.
    /// </summary>
    private JieYuanData JieYuanData => GameManager.gameManager.PlayerDataPool.JieYuanData;

    private UITable m_JieYuanComposeList;
    private Transform m_JieYuanComposeListTr;

    private UIScrollView m_ScrollView;
    private JieYuanItemCtrl m_TargetItemCtrl;
    private JieYuanItemCtrl m_MaterialItemCtrl;
    private JieYuanItemCtrl m_MaterialItemCtrl2;
    private GameObject m_JieYuanComposeItemPrefab;

    private GameObject m_ComposeBtn;
    private Transform m_EffectParent;
    private UIItemCtrl m_ComposeItemCtrl;
    private UILabel m_TargetName;
    private UILabel m_MaterialCountLabel;
    private UILabel m_MaterialCountLabel2;
    private UILabel m_RateLabel;

    private GameObject m_BaseAttrRoot;
    private GameObject m_SuitAttrRoot;
    private GameObject m_BaseAttrTip;
    private GameObject m_SuitAttrTip;
    private UIScrollView m_EquipScrollView;

    private GameObject m_CostObj;
    private UILabel m_CostSuccessLabel;

    /// <summary>
    /// Overwritten in Awake; the value is only passed on to UIItemCtrl.ChangeItem for the backpack
    /// item slot.
    /// </summary>
    private int m_BitNum = 1048575;
    /// <summary>
    /// -1 means nothing is selected, which hides the target and locks the slots in
    /// InitComposePanel.
    /// </summary>
    private int m_CurId = -1;
    /// <summary>
    /// Holds a compound id requested through the cache value until CheckSelectItem finds and
    /// selects it in the list.
    /// </summary>
    private int m_CacheId = -1;
    /// <summary>
    /// Copied from m_CurId only when the selected row has a non-negative first requirement; it is
    /// the id sent in the compound request.
    /// </summary>
    private int m_TargetId = 0;
    private int m_MaterialNeedCount = 0;
    /// <summary>
    /// Guids of the owned pieces that will be consumed; InitComposePanel rebuilds the list on every
    /// refresh.
    /// </summary>
    private List<long> m_MaterialUnits;
    /// <summary>
    /// The parent expanded by the last click. Clicking the same parent again collapses it and
    /// resets this to null.
    /// </summary>
    private GameObject m_LastClickGo = null;
    /// <summary>
    /// The selected child button, which is kept disabled to mark the selection; the next selection
    /// re-enables it.
    /// </summary>
    private UIButton m_LastClickButton = null;

    private List<Tab_ItemCompoundType> m_itemCompoundTypeList = null;

    /// <summary>
    /// CheckSelectItem sets this to true before searching for a cached id. Selecting a child, or
    /// clicking an already expanded parent, sets it to false, which tells CheckSelectItem that the
    /// search took effect.
    /// </summary>
    private bool isFold = true;
    private int m_TargetItemAttrPanelHeight = 0;
    private string m_SuccessEffect = "WSUIeffect/WS_UI_hecheng_02";

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(1601);

        InitInspector();
        // Called after InitInspector because it reads m_JieYuanComposeListTr and adds to state
        // that InitInspector creates.
        OnEnable();
    }

    private void InitInspector()
    {
        m_MaterialUnits = new List<long>();

        var atrList = transform.GetComponent<AttributeList>();
        var lstGameObject = atrList.m_lstGameObj;
        var label = atrList.m_lstLabel;
        var lstBtn = atrList.m_lstUIButton;

        // Widgets are bound by fixed attribute-list indices, so the inspector order must match
        // these slots.
        m_JieYuanComposeList = lstGameObject[0].GetComponent<UITable>();
        m_JieYuanComposeListTr = m_JieYuanComposeList.transform;
        m_ScrollView = lstGameObject[1].GetComponent<UIScrollView>();
        m_TargetItemCtrl = this.CheckAndAddComp<JieYuanItemCtrl>(lstGameObject[2]);
        m_MaterialItemCtrl = this.CheckAndAddComp<JieYuanItemCtrl>(lstGameObject[3]);
        m_JieYuanComposeItemPrefab = lstGameObject[4];
        m_ComposeBtn = lstGameObject[5];
        m_EffectParent = lstGameObject[7].transform;
        m_ComposeItemCtrl = this.CheckAndAddComp<UIItemCtrl>(lstGameObject[8]);
        m_BaseAttrRoot = lstGameObject[9];
        m_SuitAttrRoot = lstGameObject[10];
        m_BaseAttrTip = lstGameObject[11];
        m_SuitAttrTip = lstGameObject[12];
        m_EquipScrollView = lstGameObject[13].GetComponent<UIScrollView>();
        m_MaterialItemCtrl2 = this.CheckAndAddComp<JieYuanItemCtrl>(lstGameObject[14]);
        m_CostObj = lstGameObject[15];
        // If the cost object has no "SuccessfulLabel" child, the null-conditional leaves this
        // field null.
        m_CostSuccessLabel = m_CostObj.transform.Find("SuccessfulLabel")?.GetComponent<UILabel>();

        m_TargetName = label[0];
        m_MaterialCountLabel = label[1];
        m_RateLabel = label[2];
        m_MaterialCountLabel2 = label[3];

        lstBtn[0].onClick.Add(new EventDelegate(OnComposeBtnClick));
        lstBtn[1].onClick.Add(new EventDelegate(OnHelpBtnClick));
    }
    
    public override void OnEnable()
    {
        // The cache value packs an id and a tag as id * 10 + tag, and tag 6 targets this panel.
        // For example, 9056 gives id 905, which is kept only if that compound row exists and its
        // Type / 100 is 9.
        int i = UIManager.GetCacheUIInfo();
        if (i % 10 == 6)
        {
            int j = i / 10;
            Tab_ItemCompoundBase cData = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(j);
            if (cData != null && cData.Type / 100 == 9)
            {
                m_CurId = j;
                m_CacheId = j;
            }
        }

        // The list may still be empty here, since OnDisable destroys it; a pending cached id then
        // survives until Init rebuilds the list.
        CheckSelectItem();
        CEventManager.Instance.RegisterEvent(EEventType.Event_JieYuanCompoundRefresh, OnComposeSuccess);
    }

    public override void OnDisable()
    {
        // Destroying the list means InitPanel instantiates fresh parents next time. Resetting
        // CurrentItemId to 0 makes the first parent open by default.
        NGUITools.DestroyChildren(m_JieYuanComposeListTr);
        JieYuanData.CurrentItemId = 0;

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JieYuanCompoundRefresh, OnComposeSuccess);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// A null list is ignored, and the previously assigned list stays in place.
    /// </summary>
    public void Init(List<Tab_ItemCompoundType> data)
    {
        if (data == null)
        {
            return;
        }
        m_itemCompoundTypeList = data;
        InitPanel();
        CheckSelectItem();
    }

    /// <summary>
    /// Parent objects are reused by child index, and extra ones are instantiated from the prefab.
    /// Each parent is named with its type ID so the second loop can find it by the compound row's
    /// Type.
    /// </summary>
    public void InitPanel()
    {
        for (int i = 0; i < m_itemCompoundTypeList.Count; i++)
        {
            var typeData = m_itemCompoundTypeList[i];

            GameObject composeItem = null;
            if (i < m_JieYuanComposeListTr.childCount)
            {
                composeItem = m_JieYuanComposeListTr.GetChild(i).gameObject;
            }
            else
            {
                composeItem = Object.Instantiate(m_JieYuanComposeItemPrefab, m_JieYuanComposeListTr);
            }

            composeItem.SetActive(true);
            ResetComposeParent(composeItem.transform, typeData);
            composeItem.name = typeData.ID.ToString();
        }

        // curType holds the previous row's Type. The first row of a type reuses the template child
        // 0, and later rows clone it. For types 901, 901, 902, the first 901 row fills the
        // template, the second clones it, and 902 fills its own parent's template. This assumes
        // rows of one type are consecutive in ListData.
        int curType = -1;
        List<Tab_ItemCompoundBase> list = DataInstance<Tab_ItemCompoundBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Type / 100 == 9)
            {
                // Rows whose Type has no parent of that name are skipped, so parent type IDs must
                // equal the compound Type values.
                var composeTrans = m_JieYuanComposeListTr.Find(list[i].Type.ToString());
                if (composeTrans == null)
                {
                    continue;
                }

                var parent = composeTrans.Find("ChildList");
                if (parent != null)
                {
                    ResetComposeItem(parent, list[i], (curType != list[i].Type));
                }
                curType = list[i].Type;
            }
        }

        m_JieYuanComposeList.Reposition();
        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// Parents start collapsed. NGUI onClick delegates are cleared and replaced by a
    /// UIEventListener handler, so the clicked GameObject is passed to OnComposeParentBtnClick.
    /// </summary>
    private void ResetComposeParent(Transform trans, Tab_ItemCompoundType data)
    {
        if (data == null)
        {
            return;
        }

        Transform name = trans.Find("Name");
        if (name != null)
        {
            UIManager.SetLabel(name.GetComponent<UILabel>(), data.Name);
        }
        name = trans.Find("ChildList");
        if (name != null)
        {
            name.gameObject.SetActive(false);
        }

        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnComposeParentBtnClick;
        }
    }

    /// <summary>
    /// When bNew is true the template child 0 is renamed and filled; otherwise a copy of child 0 is
    /// added to the same list.
    /// </summary>
    private void ResetComposeItem(Transform list, Tab_ItemCompoundBase data, bool bNew)
    {
        if (data == null)
        {
            return;
        }

        GameObject item = null;
        if (bNew)
        {
            item = list.GetChild(0).gameObject;
        }
        else
        {
            item = Object.Instantiate(list.GetChild(0).gameObject, list);
        }

        // The row ID becomes the object name, which OnComposeItemBtnClick and InitLeftPanel parse
        // back into a compound id.
        item.name = data.ID.ToString();

        Transform transform = item.transform.Find("Name");
        if (transform != null)
        {
            UIManager.SetLabel(transform.GetComponent<UILabel>(), data.Name);
        }

        UIButton btn = item.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnComposeItemBtnClick;
        }
    }

    /// <summary>
    /// Collapses every parent and returns the index of go, or 0 if go is not a direct child of the
    /// list.
    /// </summary>
    private int SetAllParentChildFalse(GameObject go)
    {
        int index = 0;
        for (int i = 0; i < m_JieYuanComposeListTr.childCount; ++i)
        {
            Transform child = m_JieYuanComposeListTr.GetChild(i);
            if (child != null)
            {
                SetComposeParentActive(child, false);
                if (child.gameObject == go)
                {
                    index = i;
                }
            }
        }
        return index;
    }

    /// <summary>
    /// Toggles the child list, highlight and arrow, which is rotated 180 degrees when open. The
    /// child grid is repositioned only on expand, because hidden children are not laid out.
    /// </summary>
    private void SetComposeParentActive(Transform trans, bool bActive)
    {
        var transform = trans.Find("ChildList");
        if (transform != null)
        {
            transform.gameObject.SetActive(bActive);
            if (bActive)
            {
                var list = transform.GetComponent<UIGrid>();
                if (list != null)
                {
                    list.Reposition();
                }
            }
        }

        transform = trans.Find("HeightLight");
        if (transform != null)
        {
            transform.gameObject.SetActive(bActive);
        }

        transform = trans.Find("Arrow");
        if (transform != null)
        {
            transform.localEulerAngles = bActive ? new Vector3(0, 0, 180) : new Vector3(0, 0, 0);
        }
        if(bActive)
            UIManager.SetLabelColor(trans.transform.Find("Name").GetComponent<UILabel>(), "[2d303cff]");
        else
            UIManager.SetLabelColor(trans.transform.Find("Name").GetComponent<UILabel>(), "[B8D7FFff]");
    }

    /// <summary>
    /// "Active" and "Lock" are opposite states: a slot shows exactly one of them.
    /// </summary>
    private void SetItemCtrlActive(Transform trans, bool bActive)
    {
        var transform = trans.Find("Active");
        if (transform != null)
        {
            transform.gameObject.SetActive(bActive);
        }
        transform = trans.Find("Lock");
        if (transform != null)
        {
            transform.gameObject.SetActive(!bActive);
        }
    }

    private void InitComposePanel()
    {
        // Cleared first so that guids from a previous selection, or from before a compound, are
        // never sent again.
        m_MaterialUnits.Clear();
        // The third slot is reset only when it is shown; it is re-filled below only if the row has
        // a third requirement.
        if (m_MaterialItemCtrl2.gameObject.activeSelf)
        {
            SetItemCtrlActive(m_MaterialItemCtrl2.transform.parent, false);
            UIManager.SetLabel(m_MaterialCountLabel2, string.Empty);
        }

        // With no selection, the target is hidden, the slots are locked, the compose button is
        // hidden and the rate reads with 0.
        if (m_CurId < 0)
        {
            m_TargetItemCtrl.gameObject.SetActive(false);
            SetItemCtrlActive(m_MaterialItemCtrl.transform.parent, false);
            SetItemCtrlActive(m_ComposeItemCtrl.transform.parent, false);

            m_ComposeBtn.gameObject.SetActive(false);
            UIManager.SetLabel(m_RateLabel, $"{StrDictionary.GetClientDictionaryString(2003237, 0)}");
            UIManager.SetLabel(m_CostSuccessLabel, $"{StrDictionary.GetClientDictionaryString(2003237, 0)}");
            return;
        }
        else
        {
            m_TargetItemCtrl.gameObject.SetActive(true);
            SetItemCtrlActive(m_MaterialItemCtrl.transform.parent, true);
            SetItemCtrlActive(m_ComposeItemCtrl.transform.parent, true);

            m_ComposeBtn.gameObject.SetActive(true);
        }

        var itemData = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_CurId);
        if (itemData == null)
        {
            return;
        }

        if (itemData.RequireIDList != null && itemData.RequireIDList.Count > 0)
        {
            if (itemData.CompoundID > 0)
            {
                m_TargetItemCtrl.ChangeItem(itemData.CompoundID, true, false);
                m_TargetItemCtrl.SetBtnOnClick();

                UIManager.SetLabel(m_TargetName, itemData.Name);

                InitTargetItemAttrPanel(itemData.CompoundID);
            }

            // The third-material flag starts true, so rows with only two requirements are not
            // blocked by it.
            bool bMeterialEnough = false;
            bool bMeterial2Enough = true;
            bool bItemEnough = false;
            for (int i = 0; i < itemData.RequireIDList.Count; i++)
            {
                var requireId = itemData.RequireIDList[i];
                // Requirement positions have fixed roles: index 0 is a piece counted through
                // JieYuanData, index 1 is a backpack item counted by data id, and index 2 is a
                // second piece. Negative ids leave their slot untouched.
                if(requireId >= 0)
                {
                    if(i == 0)
                    {
                        m_MaterialItemCtrl.gameObject.name = requireId.ToString();
                        m_MaterialNeedCount = itemData.RequireNumList[i];
                        int hasCount = JieYuanData.GetJieYuanItemCountById(requireId);
                        if (hasCount < m_MaterialNeedCount)
                        {
                            var str = string.Format("[ff5d6b]{0}[-]/{1}", hasCount, itemData.RequireNumList[i]);
                            m_MaterialCountLabel.text = str;
                            bMeterialEnough = false;
                        }
                        else
                        {
                            var str1 = $"[fbffff]{hasCount}[-]/{itemData.RequireNumList[i]}";
                            m_MaterialCountLabel.text = str1;
                            // Guids are collected only when enough pieces are owned, so a
                            // shortfall in both piece slots leaves m_MaterialUnits empty.
                            m_MaterialUnits.AddRange(JieYuanData.GetJieYuanCompoundMaterialsGuidById(requireId, m_MaterialNeedCount));
                            bMeterialEnough = true;
                        }
                        
                        m_TargetId = m_CurId;

                        m_MaterialItemCtrl.ChangeItem(requireId, true, false);
                        m_MaterialItemCtrl.SetNoneBtnOnClick();

                        var targetItemInfo = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(requireId);
                        if(targetItemInfo != null)
                        {
                            // m_HelpParms entries 0 and 1 hold the first material's count and
                            // name, and entries 2 and 3 hold the backpack item's; OnHelpBtnClick
                            // formats string 25552 with them.
                            m_HelpParms[0] = m_MaterialNeedCount.ToString();
                            m_HelpParms[1] = targetItemInfo.Name;
                        }
                    }
                    else if(i == 1)
                    {
                        m_ComposeItemCtrl.gameObject.name = requireId.ToString();

                        CItem composeItemData = new CItem();
                        composeItemData.ItemId = requireId;
                        // The backpack item contributes no guids; it only decides bItemEnough and
                        // the slot's count display.
                        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(requireId);
                        composeItemData.ItemCount = count;

                        m_ComposeItemCtrl.SetNeedCount(itemData.RequireNumList[i], true, false);
                        m_ComposeItemCtrl.ChangeItem(composeItemData, m_BitNum);
                        m_ComposeItemCtrl.SetBtnOnClickNoneBtn();

                        m_HelpParms[2] = itemData.RequireNumList[i].ToString();
                        m_HelpParms[3] = composeItemData.GetName();

                        if (count < itemData.RequireNumList[i])
                        {
                            bItemEnough = false;
                        }
                        else
                        {
                            bItemEnough = true;
                        }
                    }
                    else if(i == 2)
                    {
                        SetItemCtrlActive(m_MaterialItemCtrl2.transform.parent, true);
                        m_MaterialItemCtrl2.ChangeItem(requireId, true, false);
                        m_MaterialItemCtrl2.SetNoneBtnOnClick();

                        var needCount = itemData.RequireNumList[i];
                        var haveCount = JieYuanData.GetJieYuanItemCountById(requireId);
                        bMeterial2Enough = haveCount >= needCount;
                        if (bMeterial2Enough)
                        {
                            var guids = JieYuanData.GetJieYuanCompoundMaterialsGuidById(requireId, needCount);
                            if (guids != null && guids.Count > 0)
                            {
                                m_MaterialUnits.AddRange(guids);
                            }

                            var str1 = $"[fbffff]{haveCount}[-]/{needCount}";
                            UIManager.SetLabel(m_MaterialCountLabel2, str1);
                        }
                        else
                        {
                            var str = $"[ff5d6b]{haveCount}[-]/{needCount}";
                            UIManager.SetLabel(m_MaterialCountLabel2, str);
                        }
                    }
                }
            }

            // The rate string 2003237 is formatted with 100 only when all three flags are true,
            // and with 0 otherwise.
            if (bMeterialEnough && bItemEnough && bMeterial2Enough)
            {
                UIManager.SetLabel(m_RateLabel, $"{StrDictionary.GetClientDictionaryString(2003237, 100)}");
                UIManager.SetLabel(m_CostSuccessLabel, $"{StrDictionary.GetClientDictionaryString(2003237, 100)}");
            }
            else
            {
                UIManager.SetLabel(m_RateLabel, $"{StrDictionary.GetClientDictionaryString(2003237, 0)}");
                UIManager.SetLabel(m_CostSuccessLabel, $"{StrDictionary.GetClientDictionaryString(2003237, 0)}");
            }

            // CostType -1 shows the rate label; any other value shows the cost block instead.
            if(itemData.CostType == -1)
            {
                m_RateLabel.gameObject.SetActive(true);
                m_CostObj.gameObject.SetActive(false);
            }
            else
            {
                m_RateLabel.gameObject.SetActive(false);
                m_CostObj.gameObject.SetActive(true);

                var transform = m_CostObj.transform.Find("MoneyConsume/GoldNumTxt");
                if(transform != null)
                {
                    var label = transform.GetComponent<UILabel>();
                    label.text = itemData.CostValue.ToString();
                    
                    // For example, with CostValue 500 and 300 of that currency owned, the amount
                    // is tinted with the red tag.
                    var color = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(itemData.CostType) >=
                        itemData.CostValue ? "[FBFFFFFF]" : "[FF5D6BFF]";
                    UIManager.SetLabelColor(label, color);
                }

                transform = m_CostObj.transform.Find("MoneyConsume/GoldIcon");
                if (transform != null)
                {
                    transform.GetComponent<UISprite>().spriteName = Utils.GetMoneyIcon((MONEYTYPE) itemData.CostType);
                }
            }
            
        }
    }

    /// <summary>
    /// Opens the parent that contains the child named m_CurId and then selects that child, but only
    /// while isFold is still true. Opening the parent first selects its first child; the second
    /// call replaces that selection with the requested one.
    /// </summary>
    private void InitLeftPanel()
    {
        if(m_CurId < 0)
        {
            return;
        }

        for(int i = 0; i < m_JieYuanComposeListTr.childCount; ++i)
        {
            var parent = m_JieYuanComposeListTr.GetChild(i);
            if (parent.gameObject.activeSelf)
            {
                var list = parent.Find("ChildList");
                if (list != null)
                {
                    for (int j = 0; j < list.childCount; ++j)
                    {
                        var child = list.GetChild(j);
                        int id = -1;
                        if (int.TryParse(child.name, out id) && id == m_CurId && isFold)
                        {
                            OnComposeParentBtnClick(parent.gameObject);
                            OnComposeItemBtnClick(child.gameObject);

                            return;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A negative CurrentItemId is clamped to 0. An index within the parent count opens that parent
    /// once, and the index is then set to -1.
    /// </summary>
    private void CheckSelectItem()
    {
        if (JieYuanData.CurrentItemId < 0)
        {
            JieYuanData.CurrentItemId = 0;
        }

        if (JieYuanData.CurrentItemId != -1 && JieYuanData.CurrentItemId < m_JieYuanComposeListTr.childCount)
        {
            var parent = m_JieYuanComposeListTr.GetChild(JieYuanData.CurrentItemId);
            if(parent != null)
            {
                var go = parent.gameObject; 
                OnComposeParentBtnClick(go);
                JieYuanData.CurrentItemId = -1;
            }
        }

        // m_CurId is swapped in temporarily and m_LastClickGo is reset so InitLeftPanel expands
        // the parent. If the selection happened, isFold is false and the cache is cleared;
        // otherwise the previous m_CurId is restored and the cached id is kept for a later call.
        if (m_CacheId >= 0)
        {
            int shownId = m_CurId;
            m_CurId = m_CacheId;
            isFold = true;
            m_LastClickGo = null;
            InitLeftPanel();
            if (!isFold)
            {
                m_CacheId = -1;
            }
            else
            {
                m_CurId = shownId;
            }
        }
    }

    private string[] m_HelpParms = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };

    /// <summary>
    /// The suit block sits under the base block with a 10-unit gap. If the base tip reports a
    /// height of 120, the suit root is placed at y -130.
    /// </summary>
    private void InitTargetItemAttrPanel(int nId)
    {
        m_TargetItemAttrPanelHeight = 0;
        InitBaseAttrOfTargetItem(nId);
        m_TargetItemAttrPanelHeight += 10;
        m_SuitAttrRoot.transform.localPosition = new Vector3(18f, -m_TargetItemAttrPanelHeight);
        InitSuitAttrOfTargetItem(nId);
        m_EquipScrollView.ResetPosition();
    }

    /// <summary>
    /// The name color follows the item's quality. One tip instance is created under the root on
    /// first use and reused after that.
    /// </summary>
    private void InitBaseAttrOfTargetItem(int nId)
    {
        var itemData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nId);
        if (m_BaseAttrTip == null || itemData == null)
        {
            return;
        }
        var color = Utils.GetItemNameColor((int)itemData.Quality);
        m_TargetName.color = Utils.GetColorByString(color);

        JieYuanBaseAttrTip tip = null;
        SMDJieYuanItemUnit unit = new SMDJieYuanItemUnit();
        unit.Id = nId;
        if (m_BaseAttrRoot.transform.childCount == 0)
        {
            var go = NGUITools.AddChild(m_BaseAttrRoot, m_BaseAttrTip, false);
            tip = this.CheckAndAddComp<JieYuanBaseAttrTip>(go);
            tip.InitJieYuanBaseAttr(itemData, unit, true);
        }
        else
        {
            tip = this.CheckAndAddComp<JieYuanBaseAttrTip>(m_BaseAttrRoot.transform.GetChild(0).gameObject);
            tip.InitJieYuanBaseAttr(itemData, unit, true);
        }

        if (tip != null)
        {
            m_TargetItemAttrPanelHeight += tip.BaseAttrHeight;
        }
    }

    private void InitSuitAttrOfTargetItem(int nId)
    {
        var itemData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(nId);
        if (m_SuitAttrTip == null || itemData == null)
        {
            return;
        }
        SMDJieYuanItemUnit unit = new SMDJieYuanItemUnit();
        unit.Id = nId;
        if (m_SuitAttrRoot.transform.childCount == 0)
        {
            var go = NGUITools.AddChild(m_SuitAttrRoot, m_SuitAttrTip, false);
            var tip = this.CheckAndAddComp<JieYuanSuitAttrTip>(go);
            tip.InitSuitAttr(itemData, false);
        }
        else
        {
            var tip = this.CheckAndAddComp<JieYuanSuitAttrTip>(m_SuitAttrRoot.transform.GetChild(0).gameObject);
            tip.InitSuitAttr(itemData, false);
        }
    }

    /// <summary>
    /// Clicking a different parent expands it and selects its first child. Clicking the expanded
    /// parent again leaves everything collapsed. The scroll offset is index * 62, so the third
    /// parent (index 2) gives 124.
    /// </summary>
    public void OnComposeParentBtnClick(GameObject go)
    {
        int index = SetAllParentChildFalse(go);

        if (m_LastClickGo != go)
        {
            SetComposeParentActive(go.transform, true);
            OnComposeItemBtnClick(go.transform.Find("ChildList").GetChild(0).gameObject);
        }
        else
            isFold = false;

        m_JieYuanComposeList.Reposition();
        UIManager.SetScrollViewOffset(m_ScrollView, index * 62);

        if (m_LastClickGo == go)
        {
            m_LastClickGo = null;
        }
        else
        {
            m_LastClickGo = go;
        }

        m_ScrollView.RestrictWithinBounds(true);
    }

    /// <summary>
    /// Names that are not numeric, or that have no compound row, are ignored, which also filters
    /// out parent objects.
    /// </summary>
    public void OnComposeItemBtnClick(GameObject go)
    {
        int isCompose = -1;
        if (!int.TryParse(go.name, out isCompose))
        {
            return;
        }

        if (DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(isCompose) == null)
        {
            return;
        }

        if (m_LastClickButton != null)
        {
            m_LastClickButton.isEnabled = true;
            UIManager.SetLabelColor(m_LastClickButton.transform.Find("Name").GetComponent<UILabel>(), "[B8D7FFff]");
        }

        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = false;
            m_LastClickButton = btn;

            UIManager.SetLabelColor(m_LastClickButton.transform.Find("Name").GetComponent<UILabel>(), "[2d303cff]");
        }

        m_CurId = isCompose;
        isFold = false;
        
        InitComposePanel();

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
    }

    /// <summary>
    /// The request requires a selection, at least one collected guid and a passing
    /// CanCompoundJieYuan check. The panel refreshes when Event_JieYuanCompoundRefresh fires, not
    /// here.
    /// </summary>
    public void OnComposeBtnClick()
    {
        if(m_CurId < 0)
        {
            return;
        }

        if(m_MaterialUnits == null || m_MaterialUnits.Count <= 0)
        {
            MessageTipManager.ShowTips(25550);
            return;
        }

        if (!JieYuanData.CanCompoundJieYuan(m_TargetId, true))
        {
            return;
        }
        
        CG_JieYuanCompound_Ask msg = new CG_JieYuanCompound_Ask();
        msg.GuidList.AddRange(m_MaterialUnits);
        msg.TargetId = m_TargetId;
        NetworkSystem.Instance.SendMessage(msg);
        
        // The effect plays as soon as the request is sent, without waiting for a reply.
        EffectManager.Instance.CreateEffect(m_SuccessEffect, m_EffectParent.gameObject, 0, m_SuccessEffect, 4000, null, false);
    }

    public void OnHelpBtnClick()
    {
        // The click sound plays even when nothing is selected and no help is shown.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if(m_CurId < 0)
        {
            return;
        }

        var title = StrDictionary.GetClientDictionaryString(1554);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(25552, m_HelpParms), title, NGUIText.Alignment.Left, 0);
    }

    /// <summary>
    /// Re-reads counts after the refresh event, so the slots and m_MaterialUnits reflect the
    /// consumed materials.
    /// </summary>
    private void OnComposeSuccess()
    {
        InitComposePanel();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22032, 1.0f);
    }
}
