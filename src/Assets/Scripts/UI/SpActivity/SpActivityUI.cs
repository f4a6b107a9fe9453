/*
 * Hosts a pop-up with four tab pages and decides which tab opens first. Awake wires the close and
 * tab buttons from the inspector lists. It then shows or hides the select-gift tab by comparing
 * the player's select-gift end time with server time, and opens tab 4, falling back to tab 1 when
 * that tab is hidden. Only page 4 gets a panel component, and its init, show and hide callbacks go
 * to its page control. A registered event triggers RefreshRedPoint(-1), and page visibility is
 * gated by function-open bits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Shark;
using UnityEngine;

public class SpActivityUI : PopUIControl
{
    private SpMissionPanel m_SpMisssionPanel;
    private SpSignPanel m_SpSignPanel;
    private SpGiftPanel m_SpGiftPanel;
    private SpSelectGiftPanel m_SpSelectGiftPanel;
    private GameObject m_selectGiftTab;
    protected override int SubPanelBaseId
    {
        get { return 5200; }
    }
    private void InitVariables()
    {
    }

    private void InitInspector()
    {
        AttributeList lst = GetAttrList();
        List<GameObject> golst = lst.m_lstGameObj;
        // The first game object in the inspector list must be the select-gift tab button, which
        // CheckTabActive shows and hides.
        m_selectGiftTab = golst[0];
        List<UILabel> uiLabelLst = lst.m_lstLabel;
        List<UIButton> uiBtnList = lst.m_lstUIButton;
        // Button order in the inspector list is fixed: index 0 closes, and indices 1 to 4 open
        // tabs 1 to 4. Reordering the list rewires the buttons.
        uiBtnList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        uiBtnList[1].onClick.Add(new EventDelegate(SwitchMission));
        uiBtnList[2].onClick.Add(new EventDelegate(SwitchSign));
        uiBtnList[3].onClick.Add(new EventDelegate(SwitchGift));
        uiBtnList[4].onClick.Add(new EventDelegate(SwitchSelectGift));
    }
    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        // Pages without a game object or page control are skipped.
        if (go == null || page == null) { return; }
        switch (nIndex)
        {
            // Only tab 4 gets a panel component here; tabs 1 to 3 are left as they are.
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                m_SpSelectGiftPanel = CheckAndAddComp<SpSelectGiftPanel>(go);
                AddCompentList(m_SpSelectGiftPanel);
                // The page control receives the panel's ForceInit, OnShow and OnHide as its
                // callbacks.
                page.InitControl(go, new EventDelegate(m_SpSelectGiftPanel.ForceInit), new EventDelegate(m_SpSelectGiftPanel.OnShow), new EventDelegate(m_SpSelectGiftPanel.OnHide));
                break;
            default:
                break;
        }
    }

    protected override void GetTabBtns()
    {
        // Both paths are relative to this object and must match the prefab hierarchy.
        MainPanel = transform.Find("PanelContainer");
        RightTabButtons = transform.Find("Scroll View/RightTabBtns");
    }

    public override void Awake()
    {
        base.Awake();
        InitVariables();
        InitInspector();
        //注意这里必须要执行一遍，更新红点一定要先激活tab
        CheckTabActive();
        // Start is called directly so that tab 4, or its fallback, is selected during Awake.
        Start();
    }
    void Start()
    {
        SwitchTab(4);
    }

    void CheckTabActive()
    {
        // The end time is used directly as DateTime ticks.
        DateTime endTime = new DateTime(GameManager.gameManager.PlayerDataPool.ZiXuanLiBaoEndTime);
        // Server milliseconds times 10000 give 100-nanosecond ticks, so both times are compared in
        // the same unit.
        DateTime curTime = new DateTime(ServerTimeHelper.CurServerTime * 10000);
        // The tab stays visible up to and including the end instant.
        m_selectGiftTab.SetActive(endTime>=curTime);
    }

    protected override void InitRedPointFunc()
    {
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SpActivityTabRedPoint, UpdatePageRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SpActivityTabRedPoint, UpdatePageRedPoint);
    }

    protected override bool CanShowPage(int nId)
    {
        // Negative ids are always allowed. A positive id with no function row is hidden; otherwise
        // the player's FunctionOpen bit at the row's ID decides.
        if (nId < 0)
        {
            return true;
        }
        Tab_FunctionBase funcBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(nId);
        if (funcBase == null)
        {
            return false;
        }
        return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, funcBase.ID);
    }
    void SwitchTab(int nId)
    {
        CheckTabActive();
        // Example: SwitchTab(4) after the end time has passed hides the tab and opens tab 1
        // instead; any other id passes through unchanged.
        if (!m_selectGiftTab.activeSelf && nId == 4 )
        {
            nId = 1;
        }
        SetPanel(nId);
    }

    void UpdatePageRedPoint()
    {
        RefreshRedPoint(-1);
    }

    void UpdateSwitchTab(int nId, int nInfo)
    {
        // Negative info is clamped to 0. Example: nId 3 with nInfo 2 gives panel 203, and with
        // nInfo -1 it gives 3.
        int nIndex = Mathf.Max(0, nInfo);
        SetPanel(nIndex * 100 + nId, true);
    }
    void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(861);
    }

    public void SwitchMission()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SetPanel(1);
    }

    public void SwitchSign()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SetPanel(2);
    }

    public void SwitchGift()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SetPanel(3);
    }

    public void SwitchSelectGift()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SetPanel(4);
    }
}
