using UnityEngine;

/// <summary>The player's settings kept on the device (PlayerPrefs), read once by Init and written on each change.</summary>
public static class PlayerPreferenceData
{
    private const string KeyAutoCombatWhenAFK = "PPD_AutoCombatWhenAFK";
    private const string KeySettingTexture = "PPD_SettingTexture";
    private const string KeyGameFrameQuality = "PPD_GameFrameQuality";
    private const string KeyShutWeatherMgr = "PPD_ShutWeatherMgr";

    private static bool s_AutoCombatWhenAFK;
    private static int s_SettingTexture = 1;
    private static int s_GameFrameQuality = (int)EGameQualitySetting.High;
    private static bool s_ShutWeatherMgr;

    public static void Init()
    {
        s_AutoCombatWhenAFK = PlayerPrefs.GetInt(KeyAutoCombatWhenAFK, 0) == 1;
        s_SettingTexture = PlayerPrefs.GetInt(KeySettingTexture, 1);
        s_GameFrameQuality = PlayerPrefs.GetInt(KeyGameFrameQuality, (int)EGameQualitySetting.High);
        s_ShutWeatherMgr = PlayerPrefs.GetInt(KeyShutWeatherMgr, 0) == 1;
    }

    /// <summary>Fight on its own when the player is away.</summary>
    public static bool AutoCombatWhenAFK
    {
        get { return s_AutoCombatWhenAFK; }
        set { s_AutoCombatWhenAFK = value; PlayerPrefs.SetInt(KeyAutoCombatWhenAFK, value ? 1 : 0); }
    }

    /// <summary>Render-texture quality: 0 and 1 high, 2 low.</summary>
    public static int SettingTexture
    {
        get { return s_SettingTexture; }
        set { s_SettingTexture = value; PlayerPrefs.SetInt(KeySettingTexture, value); }
    }

    /// <summary>An EGameQualitySetting value.</summary>
    public static int GameFrameQuality
    {
        get { return s_GameFrameQuality; }
        set { s_GameFrameQuality = value; PlayerPrefs.SetInt(KeyGameFrameQuality, value); }
    }

    /// <summary>Day and night cycle turned off.</summary>
    public static bool ShutWeatherMgr
    {
        get { return s_ShutWeatherMgr; }
        set { s_ShutWeatherMgr = value; PlayerPrefs.SetInt(KeyShutWeatherMgr, value ? 1 : 0); }
    }

    private const string KeyCurGuid = "PPD_CurGuid";
    private const string KeyRoleName = "PPD_RoleName";
    private const string KeyLastLevel = "PPD_LastLevel";

    /// <summary>The last role entered: its GUID (-1 none), name and level, for the role selection to select it again.</summary>
    public static long CurGuid
    {
        get { long v; return long.TryParse(PlayerPrefs.GetString(KeyCurGuid, "-1"), out v) ? v : -1; }
        set { PlayerPrefs.SetString(KeyCurGuid, value.ToString()); }
    }

    public static string RoleName
    {
        get { return PlayerPrefs.GetString(KeyRoleName, ""); }
        set { PlayerPrefs.SetString(KeyRoleName, value ?? ""); }
    }

    public static int LastLevel
    {
        get { return PlayerPrefs.GetInt(KeyLastLevel, -1); }
        set { PlayerPrefs.SetInt(KeyLastLevel, value); }
    }
}
