/// <summary>The target player's board on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class TargetInfoBoardLogic_Other : ComponentBase
{
}
