/// <summary>The flying bar on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class FlyRootLogic : ComponentBase
{
}
