using System.Collections.Generic;

/// <summary>The tip texts shown on a window of its own (the role selection, before the HUD exists), newest last.</summary>
public class MessageTips : ComponentBase
{
    private readonly List<string> m_Tips = new List<string>();

    public IList<string> Tips
    {
        get { return m_Tips.AsReadOnly(); }
    }

    public void ShowTip(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        m_Tips.Add(text);
        UILabel label = gameObject.GetComponentInChildren<UILabel>();
        if (label != null)
        {
            label.text = text;
        }
    }
}
