-- A listening skill: once cast, each hit its owner lands on a life left at or below a part (THRESHOLD percent)
-- of the full life kills at once.
local IFL = require "InterfaceForLua.cs"

local HP = 1
local THRESHOLD = 30

local M = {}

-- It listens (for the owner's casts, however many).
function M.isListened(fromId, targetId, skillId)
    return true, "TriggerTimes", 1
end

-- The owner's cast (a skill response table): its hits that leave little life take all of it.
function M.actorCastSkill(response)
    for _, target in pairs(response.list) do
        if target.type == HP and target.value < 0 then
            local hp = IFL.GetActorPropertyFromID(target.uid, "HP")
            local maxHp = IFL.GetActorPropertyFromID(target.uid, "MaxHP")
            if hp ~= nil and (hp + target.value) * 100 <= maxHp * THRESHOLD then
                target.value = -hp
            end
        end
    end
    return true, response
end

return M
