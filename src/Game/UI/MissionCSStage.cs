/// <summary>The mission list on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class MissionCSStage : ComponentBase
{
}
