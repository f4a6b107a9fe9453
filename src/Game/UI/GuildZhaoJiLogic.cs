/// <summary>The guild call on the HUD's activity notice. Attached by NewMianUIControlLogic; its logic is not in the hotfix.</summary>
public class GuildZhaoJiLogic : ComponentBase
{
}
