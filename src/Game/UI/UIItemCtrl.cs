/*
 * Holds one item and its display settings. Each setter that changes what is drawn calls Refresh,
 * which redraws every part from the item's Tab_CommonItem row. Select and lock only toggle their
 * marks and never redraw. A click that is not locked goes through ShowTips, which converts the
 * cell's position into the first UIRoot's space and asks TipsManager for the item tip. Which
 * buttons and get paths the tip shows depends on the click mode, the flags and whether the item
 * lacks its need.
 */
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// An item cell: icon (sprite 0), quality frame (sprite 1), count (label 0), name (label 1), select mark (object 0),
/// lock mark (object 1), get-way mark (object 2); a click (button 0) opens the item tip. The show bits (from
/// Utils.GetBitNumOfItemShowTypeList, -1 for all) choose the parts shown.
/// </summary>
public class UIItemCtrl : ComponentBase
{
    public const int BitIcon = 0;
    public const int BitQuality = 1;
    public const int BitCount = 2;
    public const int BitName = 3;
    /// <summary>
    /// The mask has bits 0 to 3 set: 1+2+4+8 = 15.
    /// </summary>
    public const int AllParts = (1 << BitIcon) | (1 << BitQuality) | (1 << BitCount) | (1 << BitName);

    private enum ClickMode
    {
        Normal,
        NoneBtn,
        NoneBtnAndNoneGetPath,
    }

    private AttributeList m_AttrList;
    private CItem m_Item;
    private int m_BitNum = -1;
    /// <summary>
    /// A value of 0 or less means no need is set: the count shows plainly and the item never lacks.
    /// </summary>
    private int m_NeedCount = -1;
    private bool m_ShowNeed;
    private bool m_ShowGetWayOnLack;
    private bool m_ShowGetWay;
    private bool m_IsSelect;
    private bool m_IsLock;
    private ClickMode m_ClickMode = ClickMode.Normal;

    /// <summary>
    /// Refresh draws the icon on this field rather than on sprite 0 itself, so assigning it
    /// redirects the icon.
    /// </summary>
    public UISprite m_ItemIcon;

    public CItem Item
    {
        get { return m_Item; }
    }

    public bool IsSelect
    {
        get { return m_IsSelect; }
    }

    public bool IsLock
    {
        get { return m_IsLock; }
    }

    public override void Awake()
    {
        m_AttrList = GetAttrList();
        if (m_AttrList != null)
        {
            m_ItemIcon = m_AttrList.m_lstSprite[0];
            m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnItemClick));
        }
    }

    public void ChangeItem(CItem item, int nBitNum = -1)
    {
        m_Item = item;
        // The mask replaces any earlier one. Need count and get-way settings stay from earlier
        // calls across item changes.
        m_BitNum = nBitNum;
        Refresh();
    }

    /// <summary>The count shows as have/need (bShowNeed), the get-way mark shows while it lacks (bShowGetWay).</summary>
    public void SetNeedCount(int nNeedCount, bool bShowNeed = true, bool bShowGetWay = false)
    {
        m_NeedCount = nNeedCount;
        m_ShowNeed = bShowNeed;
        m_ShowGetWayOnLack = bShowGetWay;
        Refresh();
    }

    public void SetSelect(bool bSelect)
    {
        m_IsSelect = bSelect;
        if (m_AttrList != null)
        {
            // Selecting only toggles the mark; nothing is redrawn.
            m_AttrList.m_lstGameObj[0].SetActive(bSelect);
        }
    }

    public void SetLock(bool bLock)
    {
        m_IsLock = bLock;
        if (m_AttrList != null)
        {
            m_AttrList.m_lstGameObj[1].SetActive(bLock);
        }
    }

    public void SetShowGetWay(bool bShow)
    {
        m_ShowGetWay = bShow;
        Refresh();
    }

    /// <summary>A click opens the item tip without its action buttons.</summary>
    public void SetBtnOnClickNoneBtn()
    {
        m_ClickMode = ClickMode.NoneBtn;
    }

    /// <summary>A click opens the item tip without action buttons and without the ways to get it.</summary>
    public void SetBtnOnClickNoneBtnAndNoneGetPath()
    {
        m_ClickMode = ClickMode.NoneBtnAndNoneGetPath;
    }

    /// <summary>Opens the item tip without action buttons now (as a click does after SetBtnOnClickNoneBtn).</summary>
    public void BtnOnClickNoneBtn()
    {
        // This path ignores both the lock and the click mode. Whether get paths show still follows
        // the same rules as a click.
        ShowTips(false, true);
    }

    private void OnItemClick()
    {
        // A locked cell ignores clicks entirely.
        if (m_IsLock)
        {
            return;
        }
        // Normal mode shows buttons and allows get paths. NoneBtn hides the buttons but allows get
        // paths. NoneBtnAndNoneGetPath hides both.
        ShowTips(m_ClickMode == ClickMode.Normal, m_ClickMode != ClickMode.NoneBtnAndNoneGetPath);
    }

    private void ShowTips(bool bShowButtons, bool bShowGetPath)
    {
        if (m_Item == null || m_Item.ItemId < 0)
        {
            return;
        }
        // Converts the cell's world position into the local space of the first UIRoot. With no
        // UIRoot, the tip opens at zero.
        Vector3 vPos = gameObject != null && UIRoot.list.Count > 0
            ? UIRoot.list[0].transform.InverseTransformPoint(gameObject.transform.position) : Vector3.zero;
        // Get paths show only when the mode allows them and at least one of these holds:
        // SetShowGetWay is on, the item's own flag is set, or the item lacks. For example, having
        // 2 of a needed 5 shows them even with both flags off.
        TipsManager.Instance.ShowCommonItemTips(m_Item, bShowButtons, vPos, bShowGetPath && (m_ShowGetWay || m_Item.ItemShowGetPath || IsLacking()));
    }

    private bool IsLacking()
    {
        // Having 3 of a needed 5 counts as lacking; 5 of 5 does not. With no need set, an item
        // never lacks.
        return m_Item != null && m_NeedCount > 0 && m_Item.ItemCount < m_NeedCount;
    }

    private bool IsShown(int nBit)
    {
        // Only bits 0 to 3 are read. For example, a mask of 5 (binary 101) shows the icon and
        // count but hides the quality frame and name.
        return m_BitNum == -1 || (m_BitNum & (1 << nBit)) != 0;
    }

    private void Refresh()
    {
        if (m_AttrList == null)
        {
            return;
        }
        UISprite icon = m_ItemIcon;
        UISprite quality = m_AttrList.m_lstSprite[1];
        UILabel count = m_AttrList.m_lstLabel[0];
        UILabel name = m_AttrList.m_lstLabel[1];
        // A null item or one with a negative id counts as empty: every part hides, and the icon,
        // frame and name are cleared.
        bool bHasItem = m_Item != null && m_Item.ItemId >= 0;
        Tab_CommonItem tab = bHasItem ? m_Item.GetCommonItemTab : null;

        icon.gameObject.SetActive(bHasItem && IsShown(BitIcon));
        icon.spriteName = tab != null ? tab.Icon : "";
        quality.gameObject.SetActive(bHasItem && IsShown(BitQuality));
        quality.spriteName = tab != null ? "quality_" + tab.Quality : "";
        name.gameObject.SetActive(bHasItem && IsShown(BitName));
        name.text = tab != null ? tab.Name : "";

        // The count shows when a need is set or more than one is held. A single item with no need
        // shows no count, while 1 of a needed 3 shows.
        bool bShowCount = bHasItem && IsShown(BitCount) && (m_NeedCount > 0 || m_Item.ItemCount > 1);
        count.gameObject.SetActive(bShowCount);
        if (bShowCount)
        {
            bool bLack = IsLacking();
            // When bShowNeed is false, only the amount held shows, but it still turns red while
            // the item lacks.
            count.text = m_NeedCount > 0 && m_ShowNeed ? m_Item.ItemCount + "/" + m_NeedCount : m_Item.ItemCount.ToString();
            count.color = bLack ? Color.red : Color.white;
        }
        // The get-way mark needs a lack plus either flag: the one from SetShowGetWay or the one
        // from SetNeedCount.
        m_AttrList.m_lstGameObj[2].SetActive(bHasItem && IsLacking() && (m_ShowGetWay || m_ShowGetWayOnLack));
    }
}
