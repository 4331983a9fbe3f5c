using System.Collections.Specialized;
using Xunit;

public class LuaTests
{
    [Fact]
    public void SkillResponseGoesToLuaTableAndBackWithLuaNumbers()
    {
        Cmd.Skill_Response response = new Cmd.Skill_Response();
        response.uid = 4;
        Cmd.Skill_Response.Target target = new Cmd.Skill_Response.Target();
        target.uid = 7;
        target.triggerlist.Add(new Cmd.Skill_Response.Target());
        response.list.Add(target);
        HybridDictionary table = SkillInterfaceForLua.ConvertSkillResponse(response);
        Assert.Equal(7, ((HybridDictionary)((HybridDictionary)table["list"])[1])["uid"]);

        // What a script hands back: numbers as doubles, array keys 1..n in any order, fields left out.
        HybridDictionary first = new HybridDictionary();
        first["uid"] = 8.0;
        first["value"] = 105.0;
        HybridDictionary second = new HybridDictionary();
        second["uid"] = 9.0;
        HybridDictionary list = new HybridDictionary();
        list[2.0] = second;
        list[1.0] = first;
        HybridDictionary back = new HybridDictionary();
        back["skillIdx"] = 3.0;
        back["list"] = list;
        SkillInterfaceForLua.ConvertToSkillResponse(back, response);

        Assert.Equal(new[] { 4, 3 }, new[] { response.uid, response.skillIdx });
        Assert.Equal(new[] { 8, 9 }, response.list.ConvertAll(t => t.uid).ToArray());
        Assert.Equal(105, response.list[0].value);
        Assert.Empty(response.list[0].triggerlist);
    }
}
