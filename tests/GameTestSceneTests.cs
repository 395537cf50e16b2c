/*
 * Drives the built test scene by clicking its buttons and advancing the engine loop, then checks
 * what the buttons caused. One test covers the interstitial ad: it shows, goes into cooldown and
 * stores a pref. The other covers the login, user info, update check and logout output written to
 * the console.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;
using Xunit;

public class GameTestSceneTests
{
    [Fact]
    public void TestButtonShowsInterstitialThenCooldownRefusesAndDelClearsPrefs()
    {
        Program.BuildScene();
        EngineLoop.Click("test");
        // At 1.5 s the ad is showing; after 3 s in all it has closed and left its pref key behind.
        EngineLoop.Run(1.5f);
        Assert.True(AdSdkManager.Singleton.IsShowing("result_interstitial"));
        EngineLoop.Run(1.5f);
        Assert.False(AdSdkManager.Singleton.IsShowing("result_interstitial"));
        Assert.True(PlayerPrefs.HasKey("result_interstitial"));

        // A second click during the cooldown shows nothing, even after 3 s.
        EngineLoop.Click("test");
        EngineLoop.Run(3f);
        Assert.False(AdSdkManager.Singleton.IsShowing("result_interstitial"));
        Assert.True(AdSdkManager.Singleton.IsInCD("result_interstitial"));

        EngineLoop.Click("del");
        EngineLoop.Frame();
        Assert.False(PlayerPrefs.HasKey("result_interstitial"));
    }

    [Fact]
    public void LoginUserInfoUpdateAndLogoutButtons()
    {
        int port = LuaServicesTests.FreePort();
        using var http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + port + "/");
        http.Start();
        // Answers only the first request, with an app_version of 2.0 against the installed 1.0,
        // which the update button turns into GO_UPDATE.
        http.BeginGetContext(r =>
        {
            var ctx = http.EndGetContext(r);
            ctx.Response.OutputStream.Write(Encoding.UTF8.GetBytes("{\"app_version\":\"2.0\"}"));
            ctx.Response.Close();
        }, null);
        Environment.SetEnvironmentVariable("FACEBOOK_TEST_ACCOUNT", "7,Ann Lee,ann@example.org");
        Environment.SetEnvironmentVariable("SERVER_LIST_URL", "http://127.0.0.1:" + port + "/serverlist.json");
        Application.version = "1.0";
        // Cleared so that the wait below ends only once this run's server list has loaded.
        ServerList.Singleton.config = null;
        var log = new StringWriter();
        TextWriter console = Console.Out;
        // Synchronized wraps the capture so that writes from any thread are serialized.
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            Program.BuildScene();
            foreach (string label in new[] { "login", "userinfo", "update" })
            {
                EngineLoop.Click(label);
                EngineLoop.Run(2);
            }
            // The server list comes in real time.
            LuaServicesTests.FramesUntil(() => ServerList.Singleton.config != null);
            EngineLoop.Click("logout");
            EngineLoop.Frame();
        }
        finally
        {
            Console.SetOut(console);
            Environment.SetEnvironmentVariable("SERVER_LIST_URL", null);
        }
        string text = log.ToString();
        Assert.Contains("userId:7", text);
        Assert.Contains("token:***", text);
        Assert.Contains("key:userName value:Ann Lee", text);
        Assert.Contains("key:userEmail value:ann@example.org", text);
        Assert.Contains("DownloadWindow:GO_UPDATE", text);
        Assert.False(Facebook.Unity.FB.IsLoggedIn);
    }
}
