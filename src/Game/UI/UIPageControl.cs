using UnityEngine;

/// <summary>
/// One page of a tabbed window (PopUIControl): its root object and the calls that initialize it once, show it and hide it.
/// </summary>
public class UIPageControl
{
    private GameObject m_Root;
    private EventDelegate m_Init;
    private EventDelegate m_Show;
    private EventDelegate m_Hide;
    private bool m_IsInited;
    private bool m_IsShown;

    public void InitControl(GameObject root, EventDelegate init, EventDelegate show, EventDelegate hide)
    {
        m_Root = root;
        m_Init = init;
        m_Show = show;
        m_Hide = hide;
    }

    public void Show()
    {
        if (m_Root != null)
        {
            m_Root.SetActive(true);
        }
        if (!m_IsInited)
        {
            m_IsInited = true;
            Execute(m_Init);
        }
        m_IsShown = true;
        Execute(m_Show);
    }

    public void Hide()
    {
        if (!m_IsShown)
        {
            return;
        }
        m_IsShown = false;
        Execute(m_Hide);
        if (m_Root != null)
        {
            m_Root.SetActive(false);
        }
    }

    private static void Execute(EventDelegate del)
    {
        if (del != null)
        {
            del.Execute();
        }
    }
}
