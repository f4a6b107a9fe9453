/// <summary>The target boss's board on the HUD: the boss it shows, cleared when the board closes.</summary>
public class TargerInfoBossLogic : ComponentBase
{
    public int BossServerId { get; set; } = -1;

    public void ClearInfo()
    {
        BossServerId = -1;
    }
}
