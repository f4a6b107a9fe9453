/// <summary>The chat room on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class ChatWindow : ComponentBase
{
}
