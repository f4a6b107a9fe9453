/// <summary>The phone state (battery, time) on the HUD. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class PhoneInfoLogic : ComponentBase
{
}
