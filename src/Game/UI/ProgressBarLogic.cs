/// <summary>The progress bar on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class ProgressBarLogic : ComponentBase
{
}
