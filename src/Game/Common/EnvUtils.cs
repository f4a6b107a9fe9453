using UnityEngine;

/// <summary>
/// The build switches of the engine (UNITY_EDITOR, DEVELOPMENT_BUILD, the platform, ...) as the running player reports them.
/// </summary>
public static class EnvUtils
{
    public static bool IsUnity_Editor()
    {
        return Application.isEditor;
    }

    public static bool IsDEVELOPMENT_BUILD()
    {
        return Debug.isDebugBuild;
    }

    // asset bundles in the editor: only an editor build has the switch
    public static bool IsEDITOR_ABMOD()
    {
        return false;
    }

    // the game logic runs from the hotfix assembly that the host loaded
    public static bool IsHotFix()
    {
        return typeof(EnvUtils).Assembly != System.Reflection.Assembly.GetEntryAssembly();
    }

    public static bool IsUNITY_ANDROID()
    {
        return Application.platform == RuntimePlatform.Android;
    }

    public static bool IsUNITY_IOS()
    {
        return Application.platform == RuntimePlatform.IPhonePlayer;
    }

    public static bool IsUNITY_IPHONE()
    {
        return IsUNITY_IOS();
    }

    public static bool IsUNITY_STANDALONE()
    {
        RuntimePlatform p = Application.platform;
        return p == RuntimePlatform.WindowsPlayer || p == RuntimePlatform.OSXPlayer || p == RuntimePlatform.LinuxPlayer;
    }

    // an iOS device with no more than 1 GB of memory
    public static bool IsLowiOS()
    {
        return IsUNITY_IOS() && SystemInfo.systemMemorySize <= 1024;
    }
}
