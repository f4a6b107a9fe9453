/*
 * Countdown board showing the days, hours, minutes and seconds left until the open-server time
 * from HotfixCfgMgr. The config arrives asynchronously, so the time string is read in InitSpec and
 * retried in Update. Once the target is reached, Update stops recalculating. Three buttons open an
 * external page, close the UI, or fire the announcement event.
 */
using Shark;
using System;
using UnityEngine;

public class KaiFuBoardLogic : ComponentBase
{
    private UILabel m_DayLabel;
    private UILabel m_HourLabel;
    private UILabel m_MinuteLabel;
    private UILabel m_SecondLabel;


    private UIButton m_GoToBtn;
    private UIButton m_CloseBtn;
    private UIButton m_GongGaoBtn;

    /// <summary>
    /// Seconds part last shown; the labels are rewritten only when it changes.
    /// </summary>
    private int m_lastSecond = -1;

    /// <summary>
    /// Parsed target time as a long; -1 means not parsed yet.
    /// </summary>
    private long openTime = -1;

    public override void Awake()
    {
        InitSpec();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }


    private void InitSpec()
    {
        AttributeList alist = GetAttrList();

        m_DayLabel = alist.m_lstLabel[0];
        m_HourLabel = alist.m_lstLabel[1];
        m_MinuteLabel = alist.m_lstLabel[2];
        m_SecondLabel = alist.m_lstLabel[3];


        m_GoToBtn = alist.m_lstUIButton[0];
        m_CloseBtn = alist.m_lstUIButton[1];
        m_GongGaoBtn = alist.m_lstUIButton[2];

        m_GoToBtn.onClick.Add(new EventDelegate(GoToBtnOnClick));
        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_GongGaoBtn.onClick.Add(new EventDelegate(GongGaoBtnOnClick));

        // The configured string gets "20" prepended before parsing.
        string svrMzStr = "20" + Singleton<HotfixCfgMgr>.Instance.GetOpenSvrTime();
        if (!string.IsNullOrEmpty(Singleton<HotfixCfgMgr>.Instance.GetOpenSvrTime())  && !string.IsNullOrEmpty(svrMzStr))
        {
            if (long.TryParse(svrMzStr, out long l))
            {
                openTime = l;
            }
        }
    }

    bool m_bStart = false;

    public override void Update()
    {
        // Once m_bStart is set the countdown has finished and Update does nothing more.
        if (!m_bStart && !string.IsNullOrEmpty(Singleton<HotfixCfgMgr>.Instance.GetOpenSvrTime()))
        {
            // Parses again only if InitSpec could not, for example when the config arrived after
            // Awake.
            if (openTime == -1 && long.TryParse("20" + Singleton<HotfixCfgMgr>.Instance.GetOpenSvrTime(), out long l))
            {
                openTime = l;
            }
            UpdateEndTime();
        }

    }

    private void UpdateEndTime()
    {
        var f = Shark.TimeCheck.StartTimeForFixTrigerTypeByYerr(openTime);

        DateTime nextTime = f;
        // Compared against the local device clock, not server time.
        DateTime curTime = System.DateTime.Now;
        if (nextTime > curTime)
        {
            TimeSpan tsCur = nextTime - curTime;
            if (m_lastSecond != tsCur.Seconds)
            {
                // D2 pads to two digits, so 5 shows as 05, while 123 days still shows all three
                // digits.
                m_DayLabel.text = tsCur.Days.ToString("D2");
                m_HourLabel.text = tsCur.Hours.ToString("D2");
                m_MinuteLabel.text = tsCur.Minutes.ToString("D2");
                m_SecondLabel.text = tsCur.Seconds.ToString("D2");

                m_lastSecond = tsCur.Seconds;
            }
        }
        else
        {
            // After the target passes, the labels keep their last values.
            m_bStart = true;
        }
    }

    private void GoToBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        Application.OpenURL("https://lounge.example/home");
    }

    private void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        UIManager.CloseUI(858);
    }
    private void GongGaoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // Another listener handles this event.
        CEventManager.Instance.FireEvent(EEventType.Event_KaiFuBoardShowPlacardUI);

    }
}
