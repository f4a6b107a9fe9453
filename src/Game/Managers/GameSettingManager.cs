/// <summary>The settings in use, taken from the player's preferences.</summary>
public class GameSettingManager
{
    public EGameQualitySetting GameQuality { get; private set; }

    public int TextureQuality { get; private set; }

    public bool IsWeatherShut { get; private set; }

    public void Init()
    {
        GameQuality = (EGameQualitySetting)PlayerPreferenceData.GameFrameQuality;
        TextureQuality = PlayerPreferenceData.SettingTexture;
        IsWeatherShut = PlayerPreferenceData.ShutWeatherMgr;
    }

    // the frame quality in use for now (an EGameQualitySetting value), the preference left as it is
    public void UpdateQuality(int nQuality)
    {
        GameQuality = (EGameQualitySetting)nQuality;
    }
}
