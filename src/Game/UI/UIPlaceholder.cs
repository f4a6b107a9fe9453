using System;
using UnityEngine;

/// <summary>
/// Fills the blank prefabs that the engine stand-in makes where no art exists: each gets an AttributeList of blank child
/// widgets, a fixed generous number per list, so that a panel reads every index it uses; the blank children get theirs
/// when a component asks. A placeholder named after a MonoBehaviour of the game carries that behaviour, and
/// every placeholder its fade-out and fade-in TweenAlpha.
/// </summary>
public static class UIPlaceholder
{
    public const int GameObjCount = 100;
    public const int ButtonCount = 32;
    public const int LabelCount = 64;
    public const int SpriteCount = 32;
    public const int TextureCount = 16;

    // What a blank object of m_lstGameObj carries: the widgets and containers that panels look up on such objects.
    private static readonly Type[] s_BlankObjectWidgets =
    {
        typeof(UILabel), typeof(UISprite), typeof(UITexture), typeof(UIButton), typeof(UIGrid), typeof(UITable),
        typeof(UIPanel), typeof(UIScrollView), typeof(UIProgressBar), typeof(TweenPosition), typeof(TweenAlpha), typeof(UIInput),
        typeof(UICustomWrapContent),
    };

    private static bool s_Installed;

    public static void Install()
    {
        if (s_Installed)
        {
            return;
        }
        s_Installed = true;
        Resources.placeholderCreated += OnPlaceholderCreated;
    }

    public static bool IsBlank(GameObject go)
    {
        return go != null && go.GetComponent<UIPlaceholderMark>() != null;
    }

    // The object's AttributeList; a blank object without one is given one first, and so is a part of a placeholder found
    // by its path (a sub-panel), with its blank objects in holders as a window's.
    public static AttributeList GetAttrList(GameObject go)
    {
        if (go == null)
        {
            return null;
        }
        AttributeList attrList = go.GetComponent<AttributeList>();
        if (attrList == null && IsBlank(go))
        {
            attrList = Fill(go, false);
        }
        else if (attrList == null && go.GetComponentInParent<UIPlaceholderMark>() != null)
        {
            attrList = Fill(go, true);
        }
        return attrList;
    }

    private static void OnPlaceholderCreated(string path, GameObject go)
    {
        go.AddComponent<UIPlaceholderMark>();
        Type named = typeof(UIPlaceholder).Assembly.GetType(go.name, false);
        if (named != null && typeof(MonoBehaviour).IsAssignableFrom(named) && !named.IsAbstract && go.GetComponent(named) == null)
        {
            go.AddComponent(named);
        }
        Fill(go, true);
        for (int i = 0; i < 2; i++) // a window fades out and in by the two TweenAlpha on its own object
        {
            go.AddComponent<TweenAlpha>().enabled = false;
        }
    }

    // a window's blank objects each sit in a holder of their own, as art keeps a list item template in its grid;
    // a list item's own objects sit right under the item, which they find as their parent
    private static AttributeList Fill(GameObject go, bool holders)
    {
        AttributeList attrList = go.AddComponent<AttributeList>();
        for (int i = 0; i < GameObjCount; i++)
        {
            GameObject blank = AddBlank(holders ? AddBlank(go, "Holder" + i) : go, "GameObj" + i);
            foreach (Type widget in s_BlankObjectWidgets)
            {
                Component c = blank.AddComponent(widget);
                if (c is UITweener tweener)
                {
                    tweener.enabled = false;
                }
            }
            attrList.m_lstGameObj.Add(blank);
        }
        for (int i = 0; i < ButtonCount; i++)
        {
            attrList.m_lstUIButton.Add(AddBlank(go, "Button" + i).AddComponent<UIButton>());
        }
        for (int i = 0; i < LabelCount; i++)
        {
            attrList.m_lstLabel.Add(AddBlank(go, "Label" + i).AddComponent<UILabel>());
        }
        for (int i = 0; i < SpriteCount; i++)
        {
            attrList.m_lstSprite.Add(AddBlank(go, "Sprite" + i).AddComponent<UISprite>());
        }
        for (int i = 0; i < TextureCount; i++)
        {
            attrList.m_lstTexture.Add(AddBlank(go, "Texture" + i).AddComponent<UITexture>());
        }
        return attrList;
    }

    private static GameObject AddBlank(GameObject parent, string name)
    {
        GameObject blank = new GameObject(name);
        blank.transform.SetParent(parent.transform, false);
        blank.layer = parent.layer;
        blank.AddComponent<UIPlaceholderMark>();
        return blank;
    }
}
