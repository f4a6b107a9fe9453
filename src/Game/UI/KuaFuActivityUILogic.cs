/// <summary>The cross-server activity panel on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class KuaFuActivityUILogic : ComponentBase
{
}
