using System.Text;
using UnityEngine;

/// <summary>
/// UI helpers shared by the panels: pooled grid children, attribute names, number sprites.
/// </summary>
public static class UITool
{
    private const char WideSpace = '\u3000';

    /// <summary>The index-th child of the parent, made from the template when the parent has fewer; it is made active.</summary>
    public static GameObject GetOrCreateGo(int nIndex, Transform parent, GameObject template)
    {
        if (parent == null)
        {
            return null;
        }
        GameObject go;
        if (nIndex < parent.childCount)
        {
            go = parent.GetChild(nIndex).gameObject;
        }
        else
        {
            if (template == null)
            {
                return null;
            }
            go = Object.Instantiate(template, parent);
            go.name = template.name + nIndex;
            go.transform.localScale = Vector3.one;
        }
        go.SetActive(true);
        return go;
    }

    /// <summary>Hides the parent's children from nIndex on (the ones GetOrCreateGo did not hand out this time).</summary>
    public static void SetChildActiveFalse(int nIndex, Transform parent)
    {
        if (parent == null)
        {
            return;
        }
        for (int i = nIndex < 0 ? 0 : nIndex; i < parent.childCount; i++)
        {
            parent.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>The name of an attribute (its id is the StrDictionary id of its name), two-character names spread to four.</summary>
    public static string GetFormatAttrName(int nAttrId, bool bFormat = false)
    {
        string strName = StrDictionary.GetClientDictionaryString(nAttrId);
        return bFormat ? FormatAttrStr(strName) : strName;
    }

    /// <summary>Spreads a two-character name with a wide space so that it lines up with four-character names.</summary>
    public static string FormatAttrStr(string strName)
    {
        if (string.IsNullOrEmpty(strName) || strName.Length != 2)
        {
            return strName;
        }
        return new StringBuilder().Append(strName[0]).Append(WideSpace).Append(WideSpace).Append(strName[1]).ToString();
    }

    /// <summary>Formats the label's attribute name and ends it with the separator once.</summary>
    public static void AdjustLabelXSpace(UILabel label, string strSeparator)
    {
        if (label == null)
        {
            return;
        }
        string strText = label.text;
        if (!string.IsNullOrEmpty(strSeparator) && strText.EndsWith(strSeparator))
        {
            strText = strText.Substring(0, strText.Length - strSeparator.Length);
        }
        label.text = FormatAttrStr(strText) + strSeparator;
    }

    /// <summary>The sprite of a JingJie (realm) level; none below the first level.</summary>
    public static string GetJingJieSprite(int nJingJie)
    {
        return nJingJie > 0 ? "jingjie_" + nJingJie : "";
    }

    /// <summary>Shows a number as digit sprites (prefix + digit) on the grid's children, one per digit.</summary>
    public static void SetCombat(long nValue, UIGrid grid, string strSpritePrefix)
    {
        if (grid == null)
        {
            return;
        }
        Transform parent = grid.transform;
        string strDigits = nValue.ToString();
        GameObject template = parent.childCount > 0 ? parent.GetChild(0).gameObject : null;
        for (int i = 0; i < strDigits.Length; i++)
        {
            GameObject go = GetOrCreateGo(i, parent, template);
            if (go == null)
            {
                go = new GameObject(strSpritePrefix + i);
                go.transform.SetParent(parent, false);
            }
            UISprite sprite = go.GetComponent<UISprite>();
            if (sprite == null)
            {
                sprite = go.AddComponent<UISprite>();
            }
            sprite.spriteName = strSpritePrefix + strDigits[i];
        }
        SetChildActiveFalse(strDigits.Length, parent);
        grid.Reposition();
    }
}
