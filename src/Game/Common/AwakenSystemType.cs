/// <summary>The awakening systems (Tab_MaiDianSuit.System, CG_MaiDianSuit_Ask.MaiDian).</summary>
public static class AwakenSystemType
{
    public const int StarSoulSystem = 1;
    public const int PulsePointSystem = 2;
}
