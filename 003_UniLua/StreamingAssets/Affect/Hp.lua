-- Life affects: what a skill does to one actor's life; each gives the result's kind (1, life), its value and
-- its hit state (0, a plain hit).
local IFL = require "InterfaceForLua.cs"

local HP = 1

local M = {}

-- The caster's attack (percent of it) less the actor's defence, at least 1, taken from its life.
function M.Damage(casterId, actorId, percent)
    local attack = IFL.GetActorPropertyFromID(casterId, "Attack")
    local defense = IFL.GetActorPropertyFromID(actorId, "Defense")
    local damage = math.max(1, math.floor(attack * percent / 100) - defense)
    return HP, -damage, 0
end

-- A part (percent) of the actor's full life given back.
function M.Heal(casterId, actorId, percent)
    local maxHp = IFL.GetActorPropertyFromID(actorId, "MaxHP")
    return HP, math.floor(maxHp * percent / 100), 0
end

return M
