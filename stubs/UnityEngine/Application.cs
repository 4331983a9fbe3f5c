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

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public static class Application
    {
        private static string s_loadedLevelName = "";
        private static int s_loadedLevel;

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

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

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
            get { return "1.0"; }
        }

        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool runInBackground;
        public static int targetFrameRate = -1;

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

        public static string dataPath
        {
            get { return Folder(Path.Combine(Root, "Data")); }
        }

        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DIR");
                return Folder(string.IsNullOrEmpty(dir) ? Path.Combine(Root, "persistent") : dir);
            }
        }

        public static string temporaryCachePath
        {
            get { return Folder(Path.Combine(Root, "cache")); }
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

        public static string loadedLevelName
        {
            get { return s_loadedLevelName; }
        }

        public static int loadedLevel
        {
            get { return s_loadedLevel; }
        }

        public static bool isLoadingLevel
        {
            get { return EngineLoop.IsLoading; }
        }

        // Loads a level (an empty scene here) at the next frame: objects not kept by DontDestroyOnLoad go.
        public static void LoadLevel(string name)
        {
            QueueLevel(name, -1, new AsyncOperation());
        }

        public static void LoadLevel(int index)
        {
            QueueLevel(null, index, new AsyncOperation());
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            QueueLevel(name, -1, op);
            return op;
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            AsyncOperation op = new AsyncOperation();
            QueueLevel(null, index, op);
            return op;
        }

        private static void QueueLevel(string name, int index, AsyncOperation op)
        {
            EngineLoop.QueueLoad(delegate
            {
                EngineLoop.ClearScene();
                s_loadedLevelName = name ?? ("Level" + index);
                s_loadedLevel = index;
                op.m_done = true;
                EngineLoop.BroadcastAll("OnLevelWasLoaded", s_loadedLevel);
            });
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL " + url);
        }

        internal static void ResetState()
        {
            s_loadedLevelName = "";
            s_loadedLevel = 0;
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            runInBackground = false;
            targetFrameRate = -1;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void Log(object message, Object context)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogWarning(object message, Object context)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogError(object message, Object context)
        {
            Write(LogType.Error, message);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Write(LogType.Log, string.Format(format, args));
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            Write(LogType.Error, string.Format(format, args));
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
        public static int width = 960;
        public static int height = 640;
        public static float dpi = 160f;
        public static int sleepTimeout;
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
            get { return "Android OS (" + Environment.OSVersion.VersionString + ")"; }
        }

        public static string deviceUniqueIdentifier
        {
            get { return Environment.MachineName; }
        }

        public static string deviceModel
        {
            get { return "PC"; }
        }
    }
}
