/// <summary>The event queue on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class EventQueueUILogic : ComponentBase
{
}
