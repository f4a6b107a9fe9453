/// <summary>The main player's board on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class PlayerInfoBoardLogic : ComponentBase
{
}
