/*
 * Lists the player's select-gift cards and counts down to the shared end time. Awake wires the
 * grid and template, listens for the data-update event, builds the list once and starts a timer.
 * Each refresh sorts unclaimed gifts before claimed ones and reuses grid children before cloning
 * the template. CountDown runs on every Update, redraws the label when the seconds change, and
 * closes the UI once the end time is reached.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpSelectGiftPanel : ComponentBase
{
    UIGrid m_grid;
    GameObject m_giftItem;
    UILabel m_timeLabel;
    /// <summary>
    /// Latches true once the end time passes, after which CountDown does nothing.
    /// </summary>
    bool isOutOfDate;
    /// <summary>
    /// Sorted list shown in the grid; DataList holds the player data list itself.
    /// </summary>
    List<Shark.ZiXuanLiBao> m_dataList = new List<Shark.ZiXuanLiBao>();
    List<Shark.ZiXuanLiBao> DataList = new List<Shark.ZiXuanLiBao>();
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        UpdatePanel();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    void InitInspector()
    {
        AttributeList lst = GetAttrList();
        List<GameObject> golst = lst.m_lstGameObj;
        m_grid = golst[0].GetComponent<UIGrid>();
        m_giftItem = golst[1];
        List<UILabel> uiLabelLst = lst.m_lstLabel;
        m_timeLabel = uiLabelLst[0];
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SpSelectGiftUpdateData, UpdatePanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SpSelectGiftUpdateData, UpdatePanel);
    }

    public void OnShow()
    {
    }
    public void OnHide()
    {

    }

    void UpdatePanel()
    {
        CountDown();


        DataList = GameManager.gameManager.PlayerDataPool.ZiXuanLiBaoData;
        // Nothing is rebuilt when the player has no gifts, which leaves existing cards as they
        // are.
        if (DataList.Count > 0)
        {
            // Two passes put status 0 gifts first and status 1 gifts after them, each in their
            // original order; other statuses are not shown.
            m_dataList.Clear();
            for (int i = 0; i < DataList.Count; i++)
            {
                if (DataList[i].status == 0)
                {
                    m_dataList.Add(DataList[i]);
                }
            }

            for (int i = 0; i < DataList.Count; i++)
            {
                if (DataList[i].status == 1)
                {
                    m_dataList.Add(DataList[i]);
                }
            }

            //复用cell
            for (int i = 0; i < m_dataList.Count; i++)
            {
                // Existing children are reactivated and reused, and only missing ones are cloned
                // from the template. Example: 3 children and 5 gifts reuse 3 and add 2.
                if (i < m_grid.transform.childCount)
                {
                    GameObject item = m_grid.transform.GetChild(i).gameObject;
                    if (!item.activeSelf)
                    {
                        item.SetActive(true);
                    }
                    SpSelectGiftItem itemCtrl = CheckAndAddComp<SpSelectGiftItem>(item);
                    itemCtrl.Init(m_dataList[i]);
                }
                else
                {
                    GameObject item = NGUITools.AddChild(m_grid.gameObject, m_giftItem);
                    SpSelectGiftItem itemCtrl = CheckAndAddComp<SpSelectGiftItem>(item);
                    itemCtrl.Init(m_dataList[i]);
                }
            }

            // Children past the gift count are hidden, not destroyed, so later refreshes can reuse
            // them.
            for (int i = DataList.Count; i < m_grid.transform.childCount; i++)
            {
                m_grid.transform.GetChild(i).gameObject.SetActive(false);
            }

            m_grid.Reposition();
        }
    }

    public override void Update()
    {
        CountDown();
    }

    /// <summary>
    /// Seconds part of the last drawn span, so the label is rewritten only when the seconds change
    /// rather than every frame.
    /// </summary>
    int nTime1 = -1;
    public void CountDown()
    {
        DateTime endTime = new DateTime(GameManager.gameManager.PlayerDataPool.ZiXuanLiBaoEndTime);
        
        // Milliseconds times 10000 give ticks, the same unit as the stored end time.
        DateTime curTime = new DateTime(ServerTimeHelper.CurServerTime*10000);
        if (!isOutOfDate)
        {
            if (curTime < endTime)
            {
                TimeSpan span = endTime - curTime;
                if (nTime1 != span.Seconds)
                {
                    nTime1 = span.Seconds;
                    // Days are shown only when at least one full day remains; otherwise hours
                    // lead.
                    if (span.Days > 0)
                    {
                        m_timeLabel.text = StrDictionary.GetClientDictionaryString(16000118,
                        span.Days.ToString() + Utils.Day
                        + span.Hours.ToString() + Utils.Hour
                        + span.Minutes.ToString() + Utils.Minute
                        + span.Seconds.ToString() + Utils.Second);
                    }
                    else
                    {
                        m_timeLabel.text = StrDictionary.GetClientDictionaryString(16000118,
                        span.Hours.ToString() + Utils.Hour
                        + span.Minutes.ToString() + Utils.Minute
                        + span.Seconds.ToString() + Utils.Second);
                    }
                }
            }
            else
            {
                // Set before closing so later frames skip the countdown. The id closed here is the
                // same one SpActivityUI's close button closes.
                isOutOfDate = true;
                m_timeLabel.text = StrDictionary.GetClientDictionaryString(16000118, StrDictionary.GetClientDictionaryString(1671001));
                UIManager.CloseUI(861);
            }

        }
    }
}
