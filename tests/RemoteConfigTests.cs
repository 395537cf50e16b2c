/*
 * Tests the remote config fetch that runs when the scene is built or FirebaseRemoteManager.Init is
 * called. FIREBASE_REMOTE_CONFIG_FILE selects the file the fetch reads, and PLAYER_PREFS_FILE
 * selects where PlayerPrefs are stored. The tests check four things: a fetched "ad_config" array
 * is saved under "Ad_Config" with a "RemoteConfigTime" stamp; a later start within twelve hours
 * uses the saved value without fetching; a failed or non-array fetch saves nothing; and the
 * manager object is destroyed after 30 seconds without an answer.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Firebase;
using UnityEngine;
using Xunit;

public class RemoteConfigTests
{
    const string Placements = "[{\"ad_placement_name\":\"remote_banner\",\"ad_type\":1,\"ad_sources\":[]}]";

    /// <summary>
    /// Used only to create a named pipe for the timeout test.
    /// </summary>
    [DllImport("libc")]
    static extern int mkfifo(string path, uint mode);

    /// <summary>
    /// Returns the temp file holding text, or null. For null text the variable is set to null,
    /// which removes it from the environment, so the fetch has no file to read.
    /// </summary>
    static string UseFile(string text)
    {
        string path = text == null ? null : Path.GetTempFileName();
        if (text != null)
        {
            File.WriteAllText(path, text);
        }
        Environment.SetEnvironmentVariable("FIREBASE_REMOTE_CONFIG_FILE", path);
        return path;
    }

    // Init, wait for the callback (it comes off the main thread), then one frame.
    static string Fetch(string fileText)
    {
        UseFile(fileText);
        var done = new ManualResetEventSlim();
        // Starts as "none" rather than null, so a reported null shows that the callback ran and
        // passed null.
        string got = "none";
        FirebaseRemoteManager.Init(s => { got = s; done.Set(); });
        Assert.True(done.Wait(10000));
        EngineLoop.Frame();
        return got;
    }

    [Fact]
    public void StartFetchesAdConfigThatTheNextStartUsesWithoutFetching()
    {
        // The saved "Ad_Config" is expected to be exactly the array in this file, with no object
        // wrapper.
        UseFile("{\"ad_config\":" + Placements + "}");
        string prefs = Path.GetTempFileName();
        // Only the unique name is kept, so PlayerPrefs starts with no stored file.
        File.Delete(prefs);
        Environment.SetEnvironmentVariable("PLAYER_PREFS_FILE", prefs);
        try
        {
            Program.BuildScene();
            // The manager destroys itself once the fetch has been saved, so its disappearance
            // marks the end of the first start.
            LuaServicesTests.FramesUntil(() => FirebaseRemoteManager.Singleton == null);
            Assert.Equal(Placements, PlayerPrefs.GetString("Ad_Config"));

            Program.BuildScene();
            // A second start straight after the first does not create a manager, because the saved
            // time is still within twelve hours.
            Assert.True(FirebaseRemoteManager.Singleton == null);
            Assert.NotNull(AdSdkManager.Singleton.GetAdUnitCtr("remote_banner"));
            // The saved config replaces the ad units rather than adding to them, so a unit absent
            // from it is not found.
            Assert.Null(AdSdkManager.Singleton.GetAdUnitCtr("result_interstitial"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("PLAYER_PREFS_FILE", null);
            File.Delete(prefs);
        }
    }

    [Fact]
    public void SecondInitWaitsTwelveHours()
    {
        EngineLoop.Reset();
        Fetch("{\"ad_config\":" + Placements + "}");
        // Within twelve hours of the last fetch, Init neither calls back nor leaves a manager
        // alive.
        FirebaseRemoteManager.Init(s => Assert.Fail("fetched again"));
        Assert.True(FirebaseRemoteManager.Singleton == null);

        // The stored time is DateTime ticks as a string; pushing it 12.1 hours back makes the next
        // Init fetch again.
        PlayerPrefs.SetString("RemoteConfigTime", DateTime.Now.AddHours(-12.1).Ticks.ToString());
        Assert.Equal("[]", Fetch("{\"ad_config\":[]}"));
        Assert.Equal("[]", PlayerPrefs.GetString("Ad_Config"));
    }

    [Theory]
    [InlineData(null, null)]
    [InlineData("{\"ad_config\":\"oops\"}", "oops")]
    public void FailedFetchOrBadAdConfigSavesNothing(string fileText, string reported)
    {
        EngineLoop.Reset();
        // Both cases still call back: with null when no file is set, and with the raw "oops" value
        // otherwise.
        Assert.Equal(reported, Fetch(fileText));
        Assert.False(PlayerPrefs.HasKey("Ad_Config"));
        Assert.False(PlayerPrefs.HasKey("RemoteConfigTime"));
        Assert.True(FirebaseRemoteManager.Singleton == null);
    }

    [Fact]
    public void NoAnswerWithin30SecondsDestroysTheObject()
    {
        EngineLoop.Reset();
        // A pipe nobody writes to: the fetch's read waits.
        string fifo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        // Mode 0x180 is octal 600, giving the owner read and write access. The call returns 0 only
        // if the pipe was created.
        Assert.Equal(0, mkfifo(fifo, 0x180));
        Environment.SetEnvironmentVariable("FIREBASE_REMOTE_CONFIG_FILE", fifo);
        var done = new ManualResetEventSlim();
        FirebaseRemoteManager.Init(s => done.Set());
        EngineLoop.Run(29.9f);
        // At 29.9 s the manager is still alive, and 0.2 s later it is gone, which places the
        // timeout at 30 s.
        Assert.True(FirebaseRemoteManager.Singleton != null);
        EngineLoop.Run(0.2f);
        Assert.True(FirebaseRemoteManager.Singleton == null);

        // Opening the pipe for writing releases the blocked read, so the fetch can finish and call
        // back before the pipe is deleted.
        File.WriteAllText(fifo, "");
        Assert.True(done.Wait(10000));
        File.Delete(fifo);
    }
}
