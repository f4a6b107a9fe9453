using Shark;

/// <summary>One function button of the bottom-right menu: its Tab_BottomRightMenu row and where it stands (index, row).</summary>
public class FunctionMenuItem : ComponentBase
{
    public Tab_BottomRightMenu Data { get; private set; }
    public int Index { get; private set; } = -1;
    public int Col { get; private set; } = -1;

    public void InitItem(Tab_BottomRightMenu data, int nIndex, int nCol)
    {
        Data = data;
        Index = nIndex;
        Col = nCol;
        gameObject.name = "Menu_" + data.Id;
    }

    // the button fades in as the menu opens
    public void PlayShowTween()
    {
        TweenAlpha tween = gameObject.GetComponent<TweenAlpha>();
        if (tween != null)
        {
            tween.enabled = true;
            tween.ResetToBeginning();
            tween.PlayForward();
        }
    }
}
