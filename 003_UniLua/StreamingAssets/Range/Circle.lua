-- Ranges: the actors of the list (a table keyed 1..n) that stand within radius pixels of the centre actor.
local IFL = require "InterfaceForLua.cs"

-- Pixels in one unit of the world (the combat's root makes the screen's height 2 units).
local PIXELS = 320

local M = {}

function M.GetActorInRange(centerId, actors, radius)
    local centre = IFL.GetActorPropertyFromID(centerId, "Postion")
    local found = {}
    for _, id in pairs(actors) do
        local pos = IFL.GetActorPropertyFromID(id, "Postion")
        if pos ~= nil then
            local dx = (pos[1] - centre[1]) * PIXELS
            local dy = (pos[2] - centre[2]) * PIXELS
            if dx * dx + dy * dy <= radius * radius then
                found[#found + 1] = id
            end
        end
    end
    return found
end

return M
