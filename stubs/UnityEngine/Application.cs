// Stand-in for UnityEngine's Application, Debug, Screen, Input and SystemInfo: paths, level loading, logging, device facts.
using System;
using System.IO;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public static class Application
    {
        // Each Debug log: its type and text.
        public static event Action<LogType, string> logMessageReceived;

        internal static void RaiseLog(LogType type, string message)
        {
            Action<LogType, string> h = logMessageReceived;
            if (h != null)
            {
                h(type, message);
            }
        }

        public static string version
        {
            // This is a fixed string, where Unity reports the version set for the built
            // application.
            get { return "1.0"; }
        }

        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        // Root of the data folders: $UNITY_DATA_DIR or the working directory.
        private static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("UNITY_DATA_DIR");
                return string.IsNullOrEmpty(root) ? Directory.GetCurrentDirectory() : root;
            }
        }

        private static string Folder(string path)
        {
            Directory.CreateDirectory(path);
            return path.Replace('\\', '/');
        }

        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DIR");
                return Folder(string.IsNullOrEmpty(dir) ? Path.Combine(Root, "persistent") : dir);
            }
        }

        // The repo's 003_UniLua/StreamingAssets, found walking up from the working or the base directory.
        public static string streamingAssetsPath
        {
            get
            {
                string found = FindUp(Root) ?? FindUp(Directory.GetCurrentDirectory()) ?? FindUp(AppContext.BaseDirectory);
                return (found ?? Path.Combine(Root, "StreamingAssets")).Replace('\\', '/');
            }
        }

        private static string FindUp(string dir)
        {
            for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
            {
                string p = Path.Combine(d.FullName, "003_UniLua", "StreamingAssets");
                if (Directory.Exists(p))
                {
                    return p;
                }
            }
            return null;
        }

        // Loads a level at the next frame: objects not kept by DontDestroyOnLoad go, and the scene's objects come
        // (children of one object named after the scene) from its placeholder Resources/Scenes/<name>, if it has one.
        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            EngineLoop.QueueLoad(delegate
            {
                EngineLoop.ClearScene();
                if (File.Exists(Path.Combine(Path.GetDirectoryName(streamingAssetsPath.TrimEnd('/', '\\')), "Resources", "Scenes", name + ".prefab")))
                {
                    Object.Instantiate(Resources.Load("Scenes/" + name)).name = name;
                }
                op.m_done = true;
                // The level's index is passed as -1 here, where Unity passes the loaded level's
                // index.
                EngineLoop.BroadcastAll("OnLevelWasLoaded", -1);
            });
            return op;
        }

        internal static void ResetState()
        {
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }

        private static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type == LogType.Log ? text : "[" + type + "] " + text);
            Application.RaiseLog(type, text);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These are writable fields fixed at 960 by 640, where Unity's are read-only and report
        /// the actual display.
        /// </summary>
        public static int width = 960;
        public static int height = 640;
    }

    public static class Input
    {
        // Set by whoever drives the input (the Player); read by the game.
        public static Vector3 mousePosition;
    }

    public static class SystemInfo
    {
        public static string operatingSystem
        {
            // The result always claims Android, whatever system the code runs on.
            get { return "Android OS (" + Environment.OSVersion.VersionString + ")"; }
        }

        public static string deviceUniqueIdentifier
        {
            // This is the host machine's name, not an identifier derived from the device as
            // Unity's is.
            get { return Environment.MachineName; }
        }
    }
}
