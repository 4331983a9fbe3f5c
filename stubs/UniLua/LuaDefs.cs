// Stand-in for UniLua's enums and constants (LuaDef, LuaType, ThreadStatus, TK), valued as Lua 5.4 numbers them.
namespace UniLua
{
    public static class LuaDef
    {
        public const int LUA_REGISTRYINDEX = (int)KeraLua.LuaRegistry.Index;
        public const int LUA_MULTRET = -1;
    }

    public enum LuaType
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
        // Not a Lua 5.4 type: a C# UInt64 pushed by PushUInt64 and carried as light userdata.
        LUA_TUINT64 = 9,
    }

    public enum ThreadStatus
    {
        LUA_OK = 0,
        LUA_YIELD = 1,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_ERRMEM = 4,
        LUA_ERRERR = 5,
        LUA_ERRFILE = 6,
    }

    // Token kinds; they start above the character codes a LiteralToken carries.
    public enum TK
    {
        NUMBER = 257,
        NAME,
        STRING,
    }
}
