/// <summary>The mini map on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class MiniMapControlLogic : ComponentBase
{
}
