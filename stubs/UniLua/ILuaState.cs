// Stand-in for UniLua's ILuaState, CSharpFunctionDelegate and NameFuncPair: the calls the game makes on a Lua state.
namespace UniLua
{
    public delegate int CSharpFunctionDelegate(ILuaState lua);

    public class NameFuncPair
    {
        public string Name;
        public CSharpFunctionDelegate Func;

        public NameFuncPair(string name, CSharpFunctionDelegate func)
        {
            Name = name;
            Func = func;
        }
    }

    /// <summary>
    /// UniLua's ILuaState declares many more calls than the ones listed here.
    /// </summary>
    public interface ILuaState
    {
        void L_OpenLibs();
        ThreadStatus L_DoFile(string filename);
        void L_RequireF(string moduleName, CSharpFunctionDelegate openFunc, bool global);
        void L_NewLib(NameFuncPair[] define);
        int L_Ref(int t);
        int L_CheckInteger(int narg);
        double L_CheckNumber(int narg);
        string L_CheckString(int narg);

        ThreadStatus PCall(int numArgs, int numResults, int errFunc);
        int GetTop();
        void SetTop(int index);
        void Pop(int n);
        void PushValue(int index);
        void PushNil();
        void PushBoolean(bool b);
        void PushNumber(double n);
        void PushUInt64(ulong n);
        void PushString(string s);
        void PushLightUserData(object o);
        void NewTable();
        void GetField(int index, string key);
        void RawGetI(int index, int n);
        void RawSet(int index);
        bool Next(int index);

        LuaType Type(int index);
        bool IsTable(int index);
        bool IsFunction(int index);
        bool ToBoolean(int index);
        double ToNumber(int index);
        string ToString(int index);
        object ToUserData(int index);
        ILuaState ToThread(int index);
    }
}
