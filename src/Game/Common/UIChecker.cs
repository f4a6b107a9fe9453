/// <summary>
/// Safe setters for NGUI widgets.
/// </summary>
public static class UIChecker
{
    public static void SetSprite(UISprite sp, string spriteName, UIAtlas atlas)
    {
        if (sp == null)
        {
            return;
        }
        // The atlas is assigned only when it differs; the sprite name is always set, so a new name
        // on the same atlas still takes effect.
        if (sp.atlas != atlas)
        {
            sp.atlas = atlas;
        }
        sp.spriteName = spriteName;
    }

    public static void SetActive(UnityEngine.GameObject go, bool bActive)
    {
        // A null object is ignored, and SetActive is called only when the state would change.
        if (go != null && go.activeSelf != bActive)
        {
            go.SetActive(bActive);
        }
    }
}
