-- Test script: a number, a string, a boolean and a skill response table in, edited values out.
local M = {}

function M.Mix(n, s, b, resp)
    resp.skillIdx = 3
    resp.list[1].value = 105
    resp.list[2] = { uid = 9 }
    return n * 2, s .. "!", not b, resp
end

-- A special skill's targeted hook: the hit halved and marked with the skill and its caster.
function M.actorAreTargeted(skillId, fromId, target)
    target.value = target.value / 2
    target.hitstate = skillId * 10 + fromId
    return true, target
end

M.Version = 1

return M
