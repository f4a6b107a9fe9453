// Window class registered by UIManager; its own logic is not part of this hotfix.
public class HelpTipsUI : ComponentBase
{
    private static HelpTipsUI s_Instance;
    private static string s_Text;
    private static string s_Title;

    private AttributeList m_AttrList;

    // Opens the help box with a title and a text (title in its label 0, text in label 1, closed by button 0).
    public static void OpenWaitBox(string text, string title, NGUIText.Alignment alignment = NGUIText.Alignment.Left, int nType = 0)
    {
        s_Text = text;
        s_Title = title;
        if (s_Instance != null)
        {
            s_Instance.Refresh();
            return;
        }
        UIManager.ShowUI(UIInfo.HelpTipsUI);
    }

    public override void Awake()
    {
        s_Instance = this;
        m_AttrList = GetAttrList();
        if (m_AttrList != null)
        {
            m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseClick));
        }
        Refresh();
    }

    public override void OnDestroy()
    {
        if (s_Instance == this)
        {
            s_Instance = null;
        }
    }

    private void Refresh()
    {
        if (m_AttrList != null)
        {
            m_AttrList.m_lstLabel[0].text = s_Title;
            m_AttrList.m_lstLabel[1].text = s_Text;
        }
    }

    private void OnCloseClick()
    {
        UIManager.CloseUI(UIInfo.HelpTipsUI);
    }
}
