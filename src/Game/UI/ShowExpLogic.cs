/// <summary>The auto combat mark on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class ShowExpLogic : ComponentBase
{
}
