// Stand-in for UniLua.Tools.ULDebug: the interpreter's log, handed to Unity's Debug.
namespace UniLua.Tools
{
    public static class ULDebug
    {
        public static void Log(object msg)
        {
            UnityEngine.Debug.Log(msg);
        }

        public static void LogError(object msg)
        {
            UnityEngine.Debug.LogError(msg);
        }
    }
}
