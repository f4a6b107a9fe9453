using UnityEngine;

/// <summary>Links in chat and tip labels.</summary>
public static class ChatTool
{
    /// <summary>Where in the label (local) the link text starts; false when the label does not hold it.</summary>
    public static bool GetUrlPositionInLabel(UILabel label, string strUrl, out Vector3 vPos, bool bCenter)
    {
        vPos = Vector3.zero;
        if (label == null || string.IsNullOrEmpty(strUrl))
        {
            return false;
        }
        string text = label.text;
        int nIndex = text.IndexOf(strUrl, System.StringComparison.Ordinal);
        if (nIndex < 0)
        {
            return false;
        }
        float fCharWidth = text.Length > 0 ? (float)label.width / text.Length : 0f;
        float x = nIndex * fCharWidth;
        if (bCenter)
        {
            x += strUrl.Length * fCharWidth / 2f;
        }
        vPos = new Vector3(x, 0f, 0f);
        return true;
    }
}
