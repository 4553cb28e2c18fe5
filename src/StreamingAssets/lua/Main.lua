-- Plain stand-in for the game's Lua scripts (not part of this project): each LuaAPI entry logs its call.
local function stub(name)
    return function(...)
        print("[LuaAPI] " .. name, ...)
    end
end

LuaAPI = {
    Tcp = { OnStart = stub("Tcp.OnStart"), OnSocket = stub("Tcp.OnSocket") },
    Http = { OnNotify = stub("Http.OnNotify") },
    Native = { OnNotify = stub("Native.OnNotify") },
    UI = { OnEvent = stub("UI.OnEvent") },
}

function Main()
    print("[Main] Lua started")
end
