/// <summary>The collecting bar on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class GroupPointCollectLogic : ComponentBase
{
}
