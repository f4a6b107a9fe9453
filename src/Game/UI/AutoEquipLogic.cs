/// <summary>The new-equipment notice on the HUD, with its highlight effect.</summary>
public class AutoEquipLogic : ComponentBase
{
    public bool IsEffectShown { get; private set; }

    public void ShowEffect()
    {
        SetEffect(true);
    }

    public void HideEffect()
    {
        SetEffect(false);
    }

    /// <summary>
    /// The flag is recorded before the child lookup, so IsEffectShown follows the last call even
    /// when there is no child named "Effect".
    /// </summary>
    private void SetEffect(bool bShow)
    {
        IsEffectShown = bShow;
        UnityEngine.Transform effect = transform != null ? transform.Find("Effect") : null;
        if (effect != null)
        {
            effect.gameObject.SetActive(bShow);
        }
    }
}
