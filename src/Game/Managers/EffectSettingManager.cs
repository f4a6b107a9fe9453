/// <summary>The effect settings: the main HUD's alpha, which its UI effects follow.</summary>
public class EffectSettingManager
{
    public static readonly EffectSettingManager Instance = new EffectSettingManager();

    public float MainUIEffectAlpha { get; set; } = 1f;
}
