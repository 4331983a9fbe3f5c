// Stand-in for UniLua.Tools.ULDebug: the interpreter's log, written to the console.
using System;

namespace UniLua.Tools
{
    public static class ULDebug
    {
        public static void Log(object msg)
        {
            Console.WriteLine(msg);
        }

        public static void LogError(object msg)
        {
            Console.Error.WriteLine(msg);
        }
    }
}
