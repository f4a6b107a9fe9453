using System;

/// <summary>
/// Text source of the "#{id}" references in labels: the hotfix hands in its StrDictionary lookup.
/// </summary>
public static class UILabelStrDicDataProvider
{
    public static Func<int, string> GetStrDictionFromHotFix;
}
