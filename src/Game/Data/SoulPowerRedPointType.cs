/// <summary>What can be done on a soul-power point, shown by its red point.</summary>
public enum SoulPowerRedPointType
{
    Normal = 0,
    Lock = 1,
    UnLock = 2,
    LevelUp = 3,
    JieUp = 4,
    All = 5,
}
