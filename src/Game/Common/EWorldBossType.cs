/// <summary>World boss kinds: Tab_WorldBoss.Class / 100.</summary>
public enum EWorldBossType
{
    World = 1,
}
