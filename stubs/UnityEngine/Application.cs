// Stand-in for Unity's UnityEngine.Application, Screen, SleepTimeout, SystemInfo and BatteryStatus
// (the host engine is not rebuilt): plain values of a running player on a phone-sized portrait
// screen. persistentDataPath is HostLoop.PersistentDataPath, made when missing (a player's always
// exists); OpenURL records the URL in HostLoop.OpenedUrls; Quit does nothing (the host decides
// when to stop).
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Application
    {
        public delegate void LowMemoryCallback();

        // Never raised: the host has no memory warnings.
        public static event LowMemoryCallback lowMemory;

        public static bool isPlaying
        {
            get { return true; }
        }

        public static bool isEditor
        {
            get { return false; }
        }

        public static string version
        {
            // Fixed here; Unity returns the version from the player settings.
            get { return "1.0"; }
        }

        public static string identifier
        {
            get
            {
                Assembly entry = Assembly.GetEntryAssembly();
                // This is the entry assembly's name after "local.", so an assembly named Game
                // gives local.Game; Unity returns the bundle identifier from the player settings.
                return "local." + (entry != null ? entry.GetName().Name : "host");
            }
        }

        public static string dataPath
        {
            get { return AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar); }
        }

        public static string streamingAssetsPath
        {
            get { return Path.Combine(dataPath, "StreamingAssets"); }
        }

        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(HostLoop.PersistentDataPath);
                return HostLoop.PersistentDataPath;
            }
        }

        public static bool runInBackground { get; set; }

        public static int targetFrameRate { get; set; } = -1;

        public static void OpenURL(string url)
        {
            HostLoop.OpenedUrls.Add(url);
        }

        public static void Quit()
        {
        }
    }

    public class Screen
    {
        public static int width
        {
            get { return 1080; }
        }

        public static int height
        {
            get { return 1920; }
        }

        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        /// <summary>
        /// This is internal here, so game code cannot use it, while Unity's
        /// SleepTimeout.SystemSetting is public; both are -2.
        /// </summary>
        internal const int SystemSetting = -2;
    }

    /// <summary>
    /// Only two of Unity's battery states are here; Unity also has Discharging, NotCharging and
    /// Full.
    /// </summary>
    public enum BatteryStatus
    {
        Unknown = 0,
        Charging = 1,
    }

    public class SystemInfo
    {
        public static float batteryLevel
        {
            get { return -1f; }
        }

        public static BatteryStatus batteryStatus
        {
            get { return BatteryStatus.Unknown; }
        }

        public static string deviceModel
        {
            get { return "Host"; }
        }

        public static string deviceName
        {
            get { return Environment.MachineName; }
        }

        public static string deviceUniqueIdentifier
        {
            get
            {
                // Stable for the machine: FNV-1a of its name.
                uint hash = 2166136261;
                foreach (char c in Environment.MachineName)
                {
                    hash = (hash ^ c) * 16777619;
                }
                return hash.ToString("x8");
            }
        }

        public static string operatingSystem
        {
            get { return Environment.OSVersion.ToString(); }
        }

        public static int systemMemorySize
        {
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
        }

        public static int graphicsDeviceID
        {
            get { return 0; }
        }

        public static string graphicsDeviceName
        {
            get { return "Null Device"; }
        }

        public static string graphicsDeviceVersion
        {
            get { return "NULL 1.0"; }
        }

        public static int graphicsMemorySize
        {
            get { return 0; }
        }
    }
}
