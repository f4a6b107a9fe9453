using UnityEngine;

/// <summary>
/// The game's statistics reported to the channel SDK.
/// </summary>
public static class GameStatics
{
    // reports that this device reached a step of the first start, once per device and step
    public static void DeviceActivationMonitor(int step)
    {
        string key = "DeviceActivation_" + step;
        if (PlayerPrefs.GetInt(key, 0) == 1)
        {
            return;
        }
        PlayerPrefs.SetInt(key, 1);
        PlayerPrefs.Save();
        ChanConnector.CustomizedEvent("DeviceActivation", "step", step.ToString());
    }
}
