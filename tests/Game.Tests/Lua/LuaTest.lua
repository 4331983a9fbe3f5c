-- Test script: a number, a string, a boolean and a skill response table in, edited values out.
local M = {}

function M.Mix(n, s, b, resp)
    resp.skillIdx = 3
    resp.list[1].value = 105
    resp.list[2] = { uid = 9 }
    return n * 2, s .. "!", not b, resp
end

M.Version = 1

return M
