/// <summary>The NPC talk bubble on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class StroyPaoPaoLogic : ComponentBase
{
}
