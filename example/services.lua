-- The Lua services against servers on 127.0.0.1: an HTTP server on HTTP_PORT and the game's
-- socket server on SOCKET_PORT (ClientSocket's framing). Answers arrive in the frames.
local httpPort, socketPort = tonumber(os.getenv('HTTP_PORT')), tonumber(os.getenv('SOCKET_PORT'))
local function failed(code, msg) print('http error', code, msg) end

CS.HttpHelper.Get('http://127.0.0.1/hello', httpPort, 3, function(code, body) print('get', code, body) end, failed)
CS.HttpHelper.Post('127.0.0.1/hello', httpPort, 3, 'from lua', function(code, body) print('post', code, body) end, failed)
CS.HttpHelper.Get('http://127.0.0.1/missing', httpPort, 3, print, failed)

local net = CS.LuaSocketManager.Singleton
net:InitLua(function(id, bytes)
        print('net data', id, bytes)
        net:Send(7, 'bye')
    end,
    function() print('net connected', net:IsConnected(), net.socketId); net:Send(7, 'hello server') end,
    function() print('net error') end,
    function() print('net closed', net:IsConnected()) end)
net:Connect('127.0.0.1', socketPort, 3)

local frames = { 0, 0, 0 }
CS.LuaUpdateManager.Singleton:InitLua(function() frames[1] = frames[1] + 1 end,
    function() frames[2] = frames[2] + 1 end,
    function()
        frames[3] = frames[3] + 1
        if frames[3] % 30 == 0 then print('frames', frames[1], frames[2], frames[3]) end
    end)
