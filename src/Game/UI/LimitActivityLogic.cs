/// <summary>The limited activity notice on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class LimitActivityLogic : ComponentBase
{
}
