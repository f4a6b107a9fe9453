using System.Collections.Generic;

/// <summary>The items lying in the current scene (guid to item id), kept from the scene's load to its change.</summary>
public class AreaItemManager
{
    private readonly Dictionary<long, int> m_AreaItems = new Dictionary<long, int>();

    public bool IsSceneReady { get; private set; }

    public Dictionary<long, int> AreaItems
    {
        get { return m_AreaItems; }
    }

    public void InitSceneAreaItem()
    {
        IsSceneReady = true;
    }

    public void ClearAreaItem()
    {
        m_AreaItems.Clear();
        IsSceneReady = false;
    }
}
