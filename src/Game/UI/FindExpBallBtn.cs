/// <summary>The find-experience button on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class FindExpBallBtn : ComponentBase
{
}
