/*
 * Turns a string-table id into display text. GetText looks the entry up and replaces each #{id}
 * inside it with that entry's text, going down at most MaxRefDepth levels.
 * GetClientDictionaryString then fills {0}-style arguments with string.Format, and the WithNameSex
 * variant puts the main player's role name in front of the other arguments.
 */
using System;
using System.Text.RegularExpressions;
using Shark;

/// <summary>
/// Client texts from the Tab_StrDictionary table: {0}-style arguments, and "#{id}" references to other entries.
/// </summary>
public static class StrDictionary
{
    private const int MaxRefDepth = 4;
    private static readonly Regex s_RefPattern = new Regex(@"#\{(\d+)\}");

    public static string GetClientDictionaryString(int nId, params object[] args)
    {
        string text = GetText(nId, 0);
        if (text == null)
        {
            LogModule.WarningLog("StrDictionary: no text for id " + nId);
            // A missing id comes back as its own #{id} reference, so the gap shows on screen
            // instead of a null.
            return "#{" + nId + "}";
        }
        if (args == null || args.Length == 0)
        {
            return text;
        }
        try
        {
            return string.Format(text, args);
        }
        catch (FormatException)
        {
            LogModule.ErrorLog("StrDictionary: bad format in id " + nId + ": " + text);
            return text;
        }
    }

    /// <summary>The text with the main player's name put in for {0} and the further arguments for {1} onwards.</summary>
    public static string GetClientDictionaryString_WithNameSex(int nId, params object[] args)
    {
        PlayerData data = GameManager.gameManager != null ? GameManager.gameManager.PlayerDataPool : null;
        object[] all = new object[1 + (args != null ? args.Length : 0)];
        all[0] = data != null ? data.MainPlayerBaseAttr.RoleName : string.Empty;
        if (args != null)
        {
            args.CopyTo(all, 1);
        }
        return GetClientDictionaryString(nId, all);
    }

    private static string GetText(int nId, int nDepth)
    {
        Tab_StrDictionary tab = DataInstance<Tab_StrDictionary>.Instance.GetDataById(nId);
        if (tab == null)
        {
            return null;
        }
        string text = tab.StrDictionary ?? string.Empty;
        // At depth 4 the text is returned with its references left as written, which stops an
        // entry that refers to itself from recursing forever; for a chain A to B to C to D to E,
        // E's own references stay unresolved.
        if (nDepth >= MaxRefDepth || text.IndexOf("#{", StringComparison.Ordinal) < 0)
        {
            return text;
        }
        // A reference to a missing id keeps its #{id} text in the result.
        return s_RefPattern.Replace(text, m => GetText(int.Parse(m.Groups[1].Value), nDepth + 1) ?? m.Value);
    }
}
