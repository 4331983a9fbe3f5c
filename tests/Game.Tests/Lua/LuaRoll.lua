-- Test script: a roll through the game's C# library.
local IFL = require "InterfaceForLua.cs"

return {
    Roll = function(low, high) return IFL.RandomIntRange(low, high) end
}
