/// <summary>The free VIP tip on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class FreeVipTipUI : ComponentBase
{
}
