/// <summary>The boss first-kill notice on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class BossFirstKillLike : ComponentBase
{
}
