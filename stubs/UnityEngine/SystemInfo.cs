// Stand-in for UnityEngine.SystemInfo (Unity engine): facts about this machine from the framework.
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceModel { get { return Environment.OSVersion.Platform + " PC"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        /// <summary>
        /// Built from the machine and user names, not from the hardware as in Unity.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return Environment.MachineName + "-" + Environment.UserName; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
    }
}
