/// <summary>Picture quality the player chooses; the lower, the smaller the render resolution.</summary>
public enum EGameQualitySetting
{
    Low = 0,
    Medium = 1,
    High = 2,
    VeryHigh = 3,
}
