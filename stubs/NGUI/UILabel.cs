// Stand-in for NGUI's UILabel: a text widget (nothing is drawn); [url=...] links can be looked up.
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";

    public string text { get { return mText; } set { mText = value ?? ""; } }

    // The link under a world position: the first [url=...] of the text when the point is on the label.
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        Vector3 l = transform.InverseTransformPoint(worldPos);
        Vector4 r = LocalRect();
        if (l.x < r.x || l.x > r.z || l.y < r.y || l.y > r.w) return null;
        Match m = Regex.Match(mText, @"\[url=([^\]]*)\]");
        return m.Success ? m.Groups[1].Value : null;
    }

    public override string ToString() { return name + " \"" + mText + "\""; }
}
