/// <summary>
/// A level shown as text: the plain level, or the peak level (YuanShen) when one is given; the color prefix and font size
/// as the caller asks.
/// </summary>
public class DianFengLevelLogic : ComponentBase
{
    public string LevelText { get; private set; } = "";

    public int FontSize { get; private set; }

    public void SetLevel(int nLevel, bool bShowPrefix, int nFontSize, string strColor, int nMaxWidth, UIAtlas atlas, int nYuanShenLevel)
    {
        string text = nYuanShenLevel > 0 ? nYuanShenLevel.ToString() : nLevel.ToString();
        if (bShowPrefix && !string.IsNullOrEmpty(strColor))
        {
            text = strColor + text;
        }
        LevelText = text;
        FontSize = nFontSize;
        UILabel label = gameObject.GetComponent<UILabel>();
        if (label != null)
        {
            label.text = text;
        }
    }
}
