using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;
using Xunit;

public class LuaTests
{
    // Test scripts are copied beside the tests; the test runner's working folder is the output folder.
    private const string Dir = "Lua/";

    private static List<string> RunLogged(LogType type, Action run)
    {
        List<string> logs = new List<string>();
        Action<LogType, string> onLog = (t, m) => { if (t == type) logs.Add(m); };
        Application.logMessageReceived += onLog;
        try
        {
            run();
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
        return logs;
    }

    // The scripts the Lua table names preload, one more loads by name; functions register as <file>_<function>
    // and take numbers, strings, booleans and tables (a skill response) and give back what they return.
    [Fact]
    public void ScriptsLoadRegisterAndCallWithValuesBack()
    {
        DataBaseMG db = Singleton<DataBaseMG>.Ins;
        db.initialize();
        db.InsertInto(DatabaseType.ConfigDB, "Lua", new string[] { "1", Dir + "LuaTest", "Mix", "" });
        Singleton<ConfigMG>.Depose();
        try
        {
            CsLua.Dispose();
            CsLua.PreloadLuaScript();
            Assert.True(CsLua.LoadLuaScript(Dir + "LuaRoll"));
            Assert.Subset(new HashSet<string>(CsLua.FunNameDict.Keys), new HashSet<string> { Dir + "LuaRoll_Roll", Dir + "LuaTest_Mix" });

            Cmd.Skill_Response response = new Cmd.Skill_Response();
            response.uid = 4;
            Cmd.Skill_Response.Target target = new Cmd.Skill_Response.Target();
            target.uid = 7;
            target.triggerlist.Add(new Cmd.Skill_Response.Target());
            response.list.Add(target);
            bool ok;
            object[] ret = CsLua.CallLuaFun(Dir + "LuaTest_Mix", out ok, 21, "hi", true, SkillInterfaceForLua.ConvertSkillResponse(response));

            Assert.True(ok);
            Assert.Equal(new object[] { 42.0, "hi!", false }, new[] { ret[0], ret[1], ret[2] });
            SkillInterfaceForLua.ConvertToSkillResponse((HybridDictionary)ret[3], response);
            Assert.Equal(new[] { 4, 3 }, new[] { response.uid, response.skillIdx });
            Assert.Equal(new[] { 7, 9 }, response.list.ConvertAll(t => t.uid).ToArray());
            Assert.Equal(new[] { 105, 0 }, response.list.ConvertAll(t => t.value).ToArray());
            Assert.Single(response.list[0].triggerlist);

            // The script's roll goes through InterfaceForLua.RandomIntRange: low included, high left out.
            ret = CsLua.CallLuaFun(Dir + "LuaRoll_Roll", out ok, 3, 5);
            Assert.True(ok);
            Assert.InRange((double)ret[0], 3.0, 4.0);

            // A special skill's targeted hook takes each target of a response with the skill and its caster.
            VirtualServerSpecialSkill special = new VirtualServerSpecialSkill();
            special.initializeWithConfig(new SkillMainConfig { AffectData = "1" });
            special._times = 1;
            response = new Cmd.Skill_Response { uid = 4, skillIdx = 3 };
            response.list.Add(new Cmd.Skill_Response.Target { uid = 7, value = -100 });
            special.actorCastSkill(response, false);
            Assert.Equal(new[] { -50, 34 }, new[] { response.list[0].value, response.list[0].hitstate });
        }
        finally
        {
            Singleton<ConfigMG>.Depose();
            db.initialize();
        }
    }

    // A script that fails to load or returns no table is refused with an error; an unknown name is not called.
    [Fact]
    public void BadScriptsAndUnknownNamesAreRefused()
    {
        CsLua.Dispose();
        CsLua.InitLuaVM();
        bool loadedMissing = true;
        bool loadedNoTable = true;
        List<string> errors = RunLogged(LogType.Error, () =>
        {
            loadedMissing = CsLua.LoadLuaScript(Dir + "Missing");
            loadedNoTable = CsLua.LoadLuaScript(Dir + "LuaNoTable");
        });

        Assert.False(loadedMissing);
        Assert.False(loadedNoTable);
        Assert.Contains(errors, m => m.StartsWith("Load " + Dir + "Missing Error:"));
        Assert.Contains(errors, m => m == "Load " + Dir + "LuaNoTable Error: return value is not a table");
        Assert.Empty(CsLua.FunNameDict);

        bool ok;
        Assert.Null(CsLua.CallLuaFun(Dir + "LuaNoTable_x", out ok, 1));
        Assert.False(ok);
    }
}
