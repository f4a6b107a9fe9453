using System.Collections.Generic;

/// <summary>The items whose use tip was shown in this session, cleared when the main HUD starts.</summary>
public class CommonItemManager
{
    public static readonly CommonItemManager Instacne = new CommonItemManager();

    private readonly HashSet<int> m_ShownItemTips = new HashSet<int>();

    public bool IsInit { get; private set; }

    public void Init()
    {
        m_ShownItemTips.Clear();
        IsInit = true;
    }

    // true the first time the tip of this item is asked for
    public bool MarkTipShown(int nItemId)
    {
        return m_ShownItemTips.Add(nItemId);
    }
}
