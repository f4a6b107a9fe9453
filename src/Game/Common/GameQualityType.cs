/// <summary>The frame quality levels of the game settings (PlayerPreferenceData.GameFrameQuality).</summary>
public enum GameQualityType
{
    LOW = 0,
    MIDDLE = 1,
    HIGH = 2,
}
