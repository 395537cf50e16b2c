/*
 * Checks how AppUpdate.Enter reacts when the server list's app_version is 1.1: an installed 1.0
 * gets GO_UPDATE and an installed 1.1 gets REQUEST_UPDATE.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AppUpdateTests
{
    [Theory]
    [InlineData("1.0", DONWLOAD_EVENT.GO_UPDATE, ResourceUpdate.State.none)]
    [InlineData("1.1", DONWLOAD_EVENT.REQUEST_UPDATE, ResourceUpdate.State.checking)]
    public void EnterComparesInstalledVersionWithServerList(string installed, DONWLOAD_EVENT msg, ResourceUpdate.State check)
    {
        EngineLoop.Reset();
        Application.version = installed;
        ServerList.Singleton.Load("{\"app_version\":\"1.1\",\"servers\":[]}");
        ResourceUpdate.Singleton.state = ResourceUpdate.State.none;
        var got = new List<(int, ResourceUpdate.State)>();
        // Each window message is stored with the update state at delivery, so the test expects
        // state none with GO_UPDATE and checking with REQUEST_UPDATE.
        UIManager.Singleton.RegisterWindow(WinResConfig.downloadWindow.name, m => got.Add((m, ResourceUpdate.Singleton.state)));

        AppUpdate.Singleton.Enter();
        Assert.Equal(new[] { ((int)msg, check) }, got);
    }
}
