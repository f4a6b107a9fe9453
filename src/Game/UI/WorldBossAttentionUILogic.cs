/// <summary>The world boss attention on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class WorldBossAttentionUILogic : ComponentBase
{
}
