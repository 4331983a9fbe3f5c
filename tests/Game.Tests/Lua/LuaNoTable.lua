-- Test script: returns no table.
local x = 1
