using System.Collections.Generic;
using Shark;

/// <summary>The beginner guides of Tab_GuideBase: the one running, and the windows it has seen open.</summary>
public class GuideManager
{
    private readonly List<int> m_GuideIds = new List<int>();

    public int CurGuideId { get; set; }

    public int UIChangeCount { get; private set; }

    public bool IsGuiding
    {
        get { return CurGuideId != -1; }
    }

    public List<int> GuideIds
    {
        get { return m_GuideIds; }
    }

    public GuideManager()
    {
        CurGuideId = -1;
    }

    public void InitGuide()
    {
        m_GuideIds.Clear();
        m_GuideIds.AddRange(DataInstance<Tab_GuideBase>.Instance.GetData().Keys);
        CurGuideId = -1;
        UIChangeCount = 0;
    }

    /// <summary>A window opened: a running guide looks again for the widget of its step.</summary>
    public void OnUIChange()
    {
        if (!IsGuiding)
        {
            return;
        }
        UIChangeCount++;
        CEventManager.Instance.FireEvent(EEventType.Event_SetGuide, CurGuideId);
    }

    /// <summary>A running guide needs the windows it shows to stay as they are.</summary>
    public bool ShowNeedUI()
    {
        return IsGuiding;
    }
}
