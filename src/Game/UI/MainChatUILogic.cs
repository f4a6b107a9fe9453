/// <summary>
/// The chat panel of the HUD; IsShowingChatingSetPanel tells whether its chat settings are open (the Back key closes them first).
/// </summary>
public class MainChatUILogic : ComponentBase
{
    public static bool IsShowingChatingSetPanel;
}
