/// <summary>The ride button on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class RideUILogic : ComponentBase
{
}
