/// <summary>Fixed table ids the client uses.</summary>
public enum DefaultValue
{
    KaiFuBossFirstKillTabId = 313,
}
