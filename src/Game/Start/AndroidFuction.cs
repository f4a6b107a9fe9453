using UnityEngine;

/// <summary>
/// Calls to the Android UnityPlayerActivity; off Android the player answers the activity's methods it has itself.
/// </summary>
public static class AndroidFuction
{
    public static T CallUnityPlayerActivityMethod<T>(string method, params object[] args)
    {
        LogModule.DebugLog("AndroidFuction." + method);
        switch (method)
        {
            case "quit":
                Application.Quit();
                break;
            default:
                LogModule.WarningLog("AndroidFuction: the player has no activity method " + method);
                break;
        }
        return default(T);
    }
}
