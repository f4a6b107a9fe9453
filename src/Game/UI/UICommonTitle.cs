/*
 * Awake wires the close and help buttons once. OnEnable subscribes UpdateMoney to three money
 * events and redraws, and OnDisable unsubscribes, so only an enabled bar reacts to money changes.
 * Init records the window id, whether currencies show, up to four currency types and the help
 * button's visibility, then redraws. Until Init runs, the id is -1, so close and help do nothing
 * and no currency slot shows.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// The common title bar of a window: title (label 0), close (button 0) and help (button 1, object 0) of the window id,
/// and up to four currencies of the player (money labels 1-4, icons sprites 0-3, slots objects 1-4), kept up to date.
/// </summary>
public class UICommonTitle : ComponentBase
{
    private const int MaxMoneySlot = 4;
    /// <summary>
    /// The help text id is this base plus the window id. For example, window 1009 reads string
    /// 9001009.
    /// </summary>
    private const int HelpStrIdBase = 9000000;

    private AttributeList m_AttrList;
    private int m_UIId = -1;
    private bool m_ShowCurrency;
    /// <summary>
    /// Holds at most MaxMoneySlot valid types, in the order they were given; slot i shows type i.
    /// </summary>
    private readonly List<MONEYTYPE> m_MoneyTypes = new List<MONEYTYPE>();

    public int UIId
    {
        get { return m_UIId; }
    }

    public override void Awake()
    {
        m_AttrList = GetAttrList();
        // Without an attribute list, the buttons stay unwired and every later call skips its UI
        // work.
        if (m_AttrList == null)
        {
            return;
        }
        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseClick));
        m_AttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnHelpClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBottomMoney, UpdateMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateYuanBao, UpdateMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBindYuanBao, UpdateMoney);
        // Redrawing on enable catches money changes that happened while the bar was disabled and
        // not listening.
        UpdateMoney();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBottomMoney, UpdateMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateYuanBao, UpdateMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBindYuanBao, UpdateMoney);
    }

    public void Init(int nUIId, bool bShowCurrency, bool isShowHelpBtn, params MONEYTYPE[] moneyTypes)
    {
        m_UIId = nUIId;
        m_ShowCurrency = bShowCurrency;
        m_MoneyTypes.Clear();
        if (moneyTypes != null)
        {
            // Invalid types are skipped and only the first four valid ones are kept. For example,
            // (A, INVALID, B, C, D, E) gives A, B, C, D.
            for (int i = 0; i < moneyTypes.Length && m_MoneyTypes.Count < MaxMoneySlot; i++)
            {
                if (moneyTypes[i] != MONEYTYPE.MONEYTYPE_INVALID)
                {
                    m_MoneyTypes.Add(moneyTypes[i]);
                }
            }
        }
        if (m_AttrList == null)
        {
            return;
        }
        // Object 0 and button 1 are switched together, so the help mark and the help button always
        // match.
        m_AttrList.m_lstGameObj[0].SetActive(isShowHelpBtn);
        m_AttrList.m_lstUIButton[1].gameObject.SetActive(isShowHelpBtn);
        UpdateMoney();
    }

    public void SetTitle(string strTitle)
    {
        if (m_AttrList != null)
        {
            m_AttrList.m_lstLabel[0].text = strTitle;
        }
    }

    private void UpdateMoney()
    {
        // Before the game manager or the player's data exist, nothing is drawn. The next money
        // event or Init draws it.
        if (m_AttrList == null || GameManager.gameManager == null || GameManager.gameManager.PlayerDataPool == null)
        {
            return;
        }
        PlayerData.MONEY vMoney = GameManager.gameManager.PlayerDataPool.Money;
        for (int i = 0; i < MaxMoneySlot; i++)
        {
            // Slot objects are offset by one because object 0 is the help mark. With two types and
            // currencies on, objects 1 and 2 show and objects 3 and 4 hide; with currencies off,
            // all four hide.
            bool bShow = m_ShowCurrency && i < m_MoneyTypes.Count;
            m_AttrList.m_lstGameObj[i + 1].SetActive(bShow);
            if (!bShow)
            {
                continue;
            }
            m_AttrList.m_lstLabel[i + 1].text = vMoney.GetMoneyByType(m_MoneyTypes[i]).ToString();
            // The icon name is "money_" followed by the enum's number.
            m_AttrList.m_lstSprite[i].spriteName = "money_" + (int)m_MoneyTypes[i];
        }
    }

    private void OnCloseClick()
    {
        if (m_UIId >= 0)
        {
            UIManager.CloseUI(m_UIId);
        }
    }

    // the help text of a window is the StrDictionary string HelpStrIdBase + its id
    private void OnHelpClick()
    {
        if (m_UIId < 0)
        {
            return;
        }
        // The title label's current text is passed as the help box's title.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(HelpStrIdBase + m_UIId), m_AttrList.m_lstLabel[0].text);
    }
}
