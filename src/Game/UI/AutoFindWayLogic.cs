/// <summary>The auto path mark on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class AutoFindWayLogic : ComponentBase
{
}
