/*
 * Tests the HTTP helper, the Lua socket manager and the Lua update manager against real loopback
 * endpoints, while frames run on the test thread. Replies arrive on other threads, so FramesUntil
 * keeps running frames with short sleeps until a condition holds or 10 s pass. The HTTP test also
 * checks that callbacks ran on the test thread. FreePort supplies a loopback port for a server or
 * for an endpoint with nothing listening.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using XLua;
using Xunit;

public class LuaServicesTests
{
    internal static int FreePort()
    {
        // Port 0 makes the system pick an unused port; it is read and then released, so it is free
        // when returned but not reserved.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    // Frames until done, for at most 10 s of real time: answers come from other threads.
    internal static void FramesUntil(Func<bool> done)
    {
        var sw = Stopwatch.StartNew();
        while (!done() && sw.Elapsed.TotalSeconds < 10)
        {
            EngineLoop.Frame();
            Thread.Sleep(5);
        }
    }

    [Theory]
    [InlineData("GET", "/ok", null, "200 GET ")]
    [InlineData("POST", "/ok", "abc", "200 POST abc")]
    [InlineData("GET", "/missing", null, "err 404 no such page")]
    [InlineData("GET", "/slow", null, "err -1 timeout")]
    [InlineData("GET", "/ok", null, "err -1 Connection refused")]
    public void HttpAnswersOnMainThread(string method, string path, string content, string expected)
    {
        EngineLoop.Reset();
        int port = FreePort();
        using var http = new HttpListener();
        // For the refused case no listener starts, so nothing answers on the port.
        if (!expected.Contains("refused"))
        {
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var ctx = await http.GetContextAsync();
                    string body = new System.IO.StreamReader(ctx.Request.InputStream).ReadToEnd();
                    if (ctx.Request.Url.AbsolutePath == "/slow")
                    {
                        // The slow page is read but never answered, so only the client's 1 s
                        // timeout ends the request.
                        continue;
                    }
                    bool found = ctx.Request.Url.AbsolutePath == "/ok";
                    ctx.Response.StatusCode = found ? 200 : 404;
                    var bytes = Encoding.UTF8.GetBytes(found ? ctx.Request.HttpMethod + " " + body : "no such page");
                    ctx.Response.OutputStream.Write(bytes);
                    ctx.Response.Close();
                }
            });
        }
        string got = null;
        int thread = 0;
        Action<int, string> ok = (c, t) => { got = c + " " + t; thread = Environment.CurrentManagedThreadId; };
        Action<int, string> err = (c, t) => { got = "err " + c + " " + t; thread = Environment.CurrentManagedThreadId; };
        // A cold first request can take over a second here: only the slow page gets the short timeout.
        int timeOut = path == "/slow" ? 1 : 10;
        if (method == "GET")
        {
            HttpHelper.Get("http://127.0.0.1" + path, port, timeOut, ok, err);
        }
        else
        {
            HttpHelper.Post("127.0.0.1" + path, port, timeOut, content, ok, err);
        }
        FramesUntil(() => got != null);
        Assert.StartsWith(expected, got);
        // Callbacks must arrive on the thread running the frames, not on the one that received the
        // reply.
        Assert.Equal(Environment.CurrentManagedThreadId, thread);
    }

    [Fact]
    public void SocketFromLuaSendsReceivesAndReportsPeerClose()
    {
        EngineLoop.Reset();
        var peer = new TcpListener(IPAddress.Loopback, 0);
        peer.Start();
        using var env = new LuaEnv();
        env.DoString(@"log = ''
            net = CS.LuaSocketManager.Singleton
            net:InitLua(function(id, bytes) log = log .. 'data ' .. id .. ' ' .. bytes .. ';' end,
                function() log = log .. 'connect;' net:Send(7, 'hi') end,
                function() log = log .. 'error;' end, function() log = log .. 'close;' end)
            net:Connect('127.0.0.1', " + ((IPEndPoint)peer.LocalEndpoint).Port + ", 5)");
        Func<string> log = () => (string)env.DoString("return log")[0];
        using (var conn = peer.AcceptTcpClient())
        {
            FramesUntil(() => log() != "");
            var frame = new byte[10];
            conn.GetStream().ReadExactly(frame);
            // The connect handler's Send(7, 'hi') goes out as the word 2, which matches the
            // two-byte payload, then the id 7 as a big-endian four-byte word, then the bytes.
            Assert.Equal(new byte[] { 0, 0, 0, 2, 0, 0, 0, 7, (byte)'h', (byte)'i' }, frame);
            // The reply's id bytes 0, 0, 1, 0 read big-endian as 1·256 = 256, which the data
            // handler logs.
            conn.GetStream().Write(new byte[] { 0, 0, 0, 2, 0, 0, 1, 0, (byte)'y', (byte)'o' });
        }
        // Disposing the client and stopping the listener closes the connection, which the manager
        // must report as close.
        peer.Stop();
        FramesUntil(() => log().EndsWith("close;"));
        Assert.Equal("connect;data 256 yo;close;", log());
        Assert.False(LuaSocketManager.Singleton.IsConnected());
    }

    [Fact]
    public void SocketToClosedPortReportsError()
    {
        EngineLoop.Reset();
        string log = "";
        var manager = LuaSocketManager.Singleton;
        manager.InitLua(null, () => log += "connect;", () => log += "error;", () => log += "close;");
        manager.Connect("127.0.0.1", FreePort(), 5);
        FramesUntil(() => log != "");
        // With nothing listening, connecting triggers only the error handler, never connect or
        // close.
        Assert.Equal("error;", log);
        Assert.False(manager.IsConnected());
    }

    [Fact]
    public void UpdateManagerCallsItsThreeHandlersEachFrame()
    {
        EngineLoop.Reset();
        string log = "";
        LuaUpdateManager.Singleton.InitLua(() => log += "U", () => log += "L", () => log += "F");
        EngineLoop.Run(0.1f);
        // 0.1 s spans three frames here, and each frame calls the handlers in the order U, L, F.
        Assert.Equal("ULFULFULF", log);
    }
}
