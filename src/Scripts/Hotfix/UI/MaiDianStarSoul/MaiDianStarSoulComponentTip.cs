/*
 * Shows a popup for one part of a suit, raised by the unlock-info event with a part id and the
 * suit's server record. InitPanel binds the widgets and fills the title and cost link from the
 * table row one id below the part. It also counts unlocked parts, labels each slot of the suit
 * grid, and lists up to four attributes from the part's own row. The cost text is an NGUI url
 * link; clicking it opens an item tip beside the link. A frame timer runs Update, which closes the
 * popup on a click or touch outside its background.
 */
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class MaiDianStarSoulComponentTip : ComponentBase
{
    private UIGrid m_grid;//脉点组件依赖的脉点
    private UILabel m_title;//组件名称
    private UILabel m_progressTitle;//解锁进度
    /// <summary>
    /// There are exactly four slots, and InitPanel indexes them by attribute position, so a part
    /// row must list no more than four attributes.
    /// </summary>
    private UILabel[] m_attrNameArray = new UILabel[4];//解锁属性等级
    private UILabel[] m_attrValueArray = new UILabel[4];//解锁属性值
    private UILabel m_unlockDesc;//物品解锁信息
    private const string Green = "[5FFFB9FF]";
    private const string ColorEnd = "[-]";

    private void InitInspector()
    {
        AttributeList pAttrList = GetAttrList();
        List<GameObject> gameObjectList = pAttrList.m_lstGameObj;
        m_grid = gameObjectList[0].GetComponent<UIGrid>();
        List<UILabel> uILabelList = pAttrList.m_lstLabel;
        m_title = uILabelList[0];
        m_progressTitle = uILabelList[1];
        m_attrNameArray[0] = uILabelList[2];
        m_attrNameArray[1] = uILabelList[3];
        m_attrNameArray[2] = uILabelList[4];
        m_attrNameArray[3] = uILabelList[5];
        m_attrValueArray[0] = uILabelList[6];
        m_attrValueArray[1] = uILabelList[7];
        m_attrValueArray[2] = uILabelList[8];
        m_attrValueArray[3] = uILabelList[9];
        m_unlockDesc = uILabelList[10];
    }

    public override void Awake()
    {
        // InitInspector is not called here; InitPanel binds the widgets on each event instead.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, SMDMaiDianSuit>(EEventType.Event_MaiDianStarSoulShowPartUnlockInfo, InitPanel);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, SMDMaiDianSuit>(EEventType.Event_MaiDianStarSoulShowPartUnlockInfo, InitPanel);
    }
    public override void Update()
    {
        CheckToClose();
    }
    private void InitPanel(int id, SMDMaiDianSuit suitData)
    {
        // Binding runs before any widget is touched, and again on every event.
        InitInspector();
        // The row one id below the part supplies the title and the cost. Example: id 12003 reads
        // row 12002 for PayItemID and PayItem.
        Tab_MaiDianPart suitInfoTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(id - 1);

        if (suitInfoTab != null)
        {
            Tab_CommonItem itemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(suitInfoTab.PayItemID);
            if (itemTab != null)
            {
                m_title.text = itemTab.Name;
                m_unlockDesc.text = GetItemShowUrl(suitInfoTab.PayItemID,suitInfoTab.PayItem);
                // Assigning onClick replaces any earlier handler, so repeated events leave a
                // single listener.
                UIEventListener.Get(m_unlockDesc.gameObject).onClick = ItemUrlOnClick;
                int unlockCount = 0;
                // The progress counts parts whose level is above zero. Example: levels {2, 0, 1}
                // give 2.
                for (int i = 0; i < suitData.Parts.Count; i ++)
                {
                    if (suitData.Parts[i].Level > 0)
                    {
                        unlockCount++;
                    }
                }
                m_progressTitle.text = StrDictionary.GetClientDictionaryString(43001018, unlockCount);
                Tab_MaiDianSuit suitTab = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(suitData.Id);
                if (suitTab != null)
                {
                    for (int i = 0; i < suitTab.ItemList.Count; i ++)
                    {
                        // Slot i of ItemList drives grid child i, so the grid needs at least as
                        // many children as ItemList has entries.
                        Transform transform = m_grid.transform.GetChild(i);
                        if (transform != null)
                        {
                            // Slot ids of zero or less mark empty slots, and their children are
                            // hidden.
                            if (suitTab.ItemList[i] > 0)
                            {
                                transform.gameObject.SetActive(true);
                                Tab_MaiDianPart curMaiDianPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(suitTab.ItemList[i]);
                                if (curMaiDianPart != null)
                                {
                                    string prefix = "";
                                    for (int j = 0; j < suitData.Parts.Count; j ++)
                                    {
                                        // The name gets a colour prefix only when the suit record
                                        // holds this part at a level above zero.
                                        if (suitData.Parts[j].Id == curMaiDianPart.ID && suitData.Parts[j].Level > 0)
                                        {
                                            prefix = "[5FFFB9]";
                                            break;
                                        }
                                    }
                                    // As with the title, the label shows the pay item's name from
                                    // the row one id below the part.
                                    Tab_MaiDianPart maiDianPayTab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(curMaiDianPart.ID - 1);
                                    if (maiDianPayTab != null)
                                    {
                                        Tab_CommonItem itemPayTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(maiDianPayTab.PayItemID);
                                        if (itemPayTab != null)
                                        {
                                            transform.GetComponent<UILabel>().text = prefix + itemPayTab.Name;
                                        }
                                    }
                                    
                                }
                                
                            }
                            else
                            {
                                transform.gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
        }

        // Attributes come from the part's own row, not the row below it.
        Tab_MaiDianPart tab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(id);
        if (tab != null)
        {
            for (int i = 0; i < tab.AttributeIDList.Count; i++)
            {
                // A negative attribute id marks an unused slot and hides its name label.
                if (tab.AttributeIDList[i] < 0)
                {
                    m_attrNameArray[i].gameObject.SetActive(false);
                }
                else
                {
                    m_attrNameArray[i].gameObject.SetActive(true);
                    m_attrNameArray[i].text = StrDictionary.GetClientDictionaryString(tab.AttributeIDList[i]);
                    // The attribute id serves as the dictionary key for the attribute's name. Cast
                    // to EPropertyType, it also selects how the value is formatted.
                    m_attrValueArray[i].text = UIManager.GetAttrValueTxt(tab.AttributeValueList[i], (EPropertyType)tab.AttributeIDList[i]);
                }
            }
        }

    }
    /// <summary>
    /// 获取物品超链接字符串
    /// </summary>
    /// <param name="itemId">物品id</param>
    /// <param name="itemCount">物品数量</param>
    /// <returns></returns>
    private string GetItemShowUrl(int itemId, int itemCount)
    {
        // Returns an empty string when the item has no table row.
        string colorStr = "";
        StringBuilder stringBuilder = MyStrBuilder.Get();
        Tab_CommonItem itemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
        if (itemTab != null)
        {
            colorStr = Utils.GetFellowNameColor(itemTab.Quality);

            // Builds [url=id], the quality colour, [name], [-] and [/url], then the Green tag,
            // '*', the count and [-]. Example: item 2001 with count 5 gives a link labelled with
            // the bracketed name, followed by *5.
            stringBuilder.Append("[url=");
            stringBuilder.Append(itemId);
            stringBuilder.Append("]");
            stringBuilder.Append(colorStr);
            stringBuilder.Append("[");
            stringBuilder.Append(itemTab.Name);
            stringBuilder.Append("]");
            stringBuilder.Append(ColorEnd);
            stringBuilder.Append("[/url]");
            stringBuilder.Append(Green);
            stringBuilder.Append("*");
            stringBuilder.Append(itemCount);
            stringBuilder.Append(ColorEnd);
        }
        string retValue = stringBuilder.ToString();
        // The builder comes from a shared pool, so it is returned only after ToString has copied
        // its text.
        MyStrBuilder.Recycle(stringBuilder);
        return retValue;
    }
    /// <summary>
    /// 物品超链接点击回调
    /// </summary>
    /// <param name="vObj"></param>
    private void ItemUrlOnClick(GameObject vObj)
    {
        //获取点击位置也就是当前鼠标位置
        Vector3 sPos = UICamera.lastWorldPosition;
        //通过鼠标位置获取字符串
        String cStr = vObj.GetComponent<UILabel>().GetUrlAtPosition(sPos);
        // An empty result means the press missed the link.
        if (!string.IsNullOrEmpty(cStr))
        {
            // The url text is the item id written by GetItemShowUrl, so it parses as an int.
            int fellow_id = int.Parse(cStr);
            CItem item = new CItem();
            item.ItemId = fellow_id;
            Vector3 cTipPos = new Vector3();
            StringBuilder stringBuilder = MyStrBuilder.Get();
            string strColor = Utils.GetFellowNameColor(item.GetCommonItemTab.Quality);
            // Rebuilds the link part of the label text, without the count, so ChatTool can find
            // where the link sits inside the label.
            stringBuilder.Append("[url=");
            stringBuilder.Append(fellow_id);
            stringBuilder.Append("]");
            stringBuilder.Append(strColor);
            stringBuilder.Append("[");
            stringBuilder.Append(item.GetCommonItemTab.Name);
            stringBuilder.Append("]");
            stringBuilder.Append(ColorEnd);
            stringBuilder.Append("[/url]");
            string str = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            if (ChatTool.GetUrlPositionInLabel(vObj.GetComponent<UILabel>(), str, out cTipPos, true))
            {
                // When the link is found, its position is converted from label space to UIRoot
                // space.
                cTipPos = UIRoot.list[0].transform.InverseTransformPoint(vObj.GetComponent<UILabel>().cachedTransform.TransformPoint(cTipPos));
            }
            GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
            GameManager.gameManager.SoundManager.PlaySoundEffect(SoundID.GetMountWin);
            // The tip's y is then reset to the label's own height in UIRoot space, so only x
            // follows the link.
            cTipPos.y = UIRoot.list[0].transform.InverseTransformPoint(vObj.GetComponent<UILabel>().transform.position).y;
            Singleton<TipsManager>.Instance.ShowCommonItemTips(item, true, cTipPos);
        }
    }
    /// <summary>
    /// 检查是否点击了面板外的地方关闭页面
    /// </summary>
    private void CheckToClose()
    {
        // Applies the same outside-click rule as the deploy popup, keyed to the
        // MaiDianStarSoulComponentTipBg collider. A mouse press, or a touch that is not moving,
        // resting or ending, closes the popup when it misses that collider.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool isCloseTab = true;
                Vector3 curClickPos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(curClickPos);
                RaycastHit[] hits = Physics.RaycastAll(ray);
                for (int i = 0; i < hits.Length; i++)
                {
                    RaycastHit hit = hits[i];
                    if (hit.collider.gameObject.name == "MaiDianStarSoulComponentTipBg")
                    {
                        isCloseTab = false;
                        break;
                    }
                }
                if (isCloseTab)
                {
                    OnClickCloseBtn();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool isCloseTab = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
                    {
                        isCloseTab = false;
                        break;
                    }
                    else
                    {
                        Ray ray = UICamera.mainCamera.ScreenPointToRay(touch.position);
                        RaycastHit[] hits = Physics.RaycastAll(ray);
                        for (int j = 0; j < hits.Length; j++)
                        {
                            RaycastHit hit = hits[j];
                            if (hit.collider.gameObject.name == "MaiDianStarSoulComponentTipBg")
                            {
                                isCloseTab = false;
                                break;
                            }
                        }
                        if (!isCloseTab)
                        {
                            break;
                        }
                    }
                }
                if (isCloseTab)
                {
                    OnClickCloseBtn();
                }
            }
        }
    }

    public void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundID.GetMountWin);
        UIManager.CloseUI(UIInfo.MaiDianStarSoulComponentTip);
    }
}
