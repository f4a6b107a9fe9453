// Stand-in for UnityEngine.Application (Unity engine): platform, paths under the data/ folder beside the build output, log callback, quit request.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event Action quitting;

        // the machine's own; a test may set another to run a platform's branch
        public static RuntimePlatform platform { get; set; } =
            RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer
            : RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
        public static bool isEditor { get { return false; } }
        /// <summary>
        /// This is false even when platform is set to Android or IPhonePlayer. Unity gives true on
        /// mobile players.
        /// </summary>
        public static bool isMobilePlatform { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isQuitRequested { get; private set; }
        public static bool runInBackground { get; set; } = true;
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;
        public static string version { get; set; } = "1.0.0";
        public static string identifier { get; set; } = "com.shark.client";
        /// <summary>
        /// The value is fixed here. Unity reports the operating system's language.
        /// </summary>
        public static SystemLanguage systemLanguage { get { return SystemLanguage.ChineseSimplified; } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        public static string dataPath { get { return Path.Combine(AppContext.BaseDirectory, "data"); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
        public static string persistentDataPath { get { string p = Path.Combine(dataPath, "persistent"); Directory.CreateDirectory(p); return p; } }
        public static string temporaryCachePath { get { string p = Path.Combine(dataPath, "cache"); Directory.CreateDirectory(p); return p; } }

        // No browser here: the request is logged.
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }

        /// <summary>
        /// Nothing exits here: the first call sets isQuitRequested and raises quitting, and later
        /// calls do nothing. Unity's Quit shuts the player down.
        /// </summary>
        public static void Quit()
        {
            if (isQuitRequested) return;
            isQuitRequested = true;
            Debug.Log("Application.Quit");
            quitting?.Invoke();
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type) { logMessageReceived?.Invoke(condition, stackTrace, type); }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum SystemLanguage { Chinese = 6, English = 10, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }
}
