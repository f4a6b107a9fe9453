/// <summary>The system notice bar on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class SystemNoticeLogic : ComponentBase
{
}
