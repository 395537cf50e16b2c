/*
 * Tests for AdSdkManager that run placement waterfalls, preloads, native placeholders, banners,
 * cooldown gates and config loading on simulated engine time. Each test builds the scene with
 * Scene on the placement list below, calls the manager, then moves time forward with
 * EngineLoop.Run or EngineLoop.Frame. It then checks the callbacks it collected, IsShowing,
 * IsCanShow, IsInCD or a unit's views. The timings in the test comments assume that a source takes
 * about 1 s to load and that a shown ad closes about 1 s later.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FairyGUI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdTests
{
    // Placement list: ad_type 1 banner, 2 interstitial, 3 reward, 4 native. Fields left out read as 0.
    private const string Placements = """
    [
      {"ad_placement_name":"fill","ad_type":3,"ad_sources":[
        {"source_name":"fb","ad_id":"","priority":9,"is_enable":true},
        {"source_name":"fb","ad_id":"off","priority":8,"is_enable":false},
        {"source_name":"fb","ad_id":"ok","priority":1,"is_enable":true}]},
      {"ad_placement_name":"none","ad_type":3,"ad_sources":[
        {"source_name":"fb","ad_id":"","priority":2,"is_enable":true},
        {"source_name":"admob","ad_id":"g","priority":1,"is_enable":true}]},
      {"ad_placement_name":"r","ad_type":3,"ad_sources":[{"source_name":"fb","ad_id":"r","priority":1,"is_enable":true}]},
      {"ad_placement_name":"prio","ad_type":2,"ad_sources":[
        {"source_name":"fb","ad_id":"low","priority":1,"is_enable":true},
        {"source_name":"fb","ad_id":"","priority":3,"is_enable":true},
        {"source_name":"fb","ad_id":"mid","priority":2,"is_enable":true}]},
      {"ad_placement_name":"native","ad_type":4,"ad_sources":[{"source_name":"fb","ad_id":"n","priority":1,"is_enable":true}]},
      {"ad_placement_name":"banner","ad_type":1,"interval_times":-1,"ad_sources":[{"source_name":"fb","ad_id":"b","priority":1,"is_enable":true}]},
      {"ad_placement_name":"pre","ad_type":2,"interval_times":-1,"ad_sources":[{"source_name":"fb","ad_id":"p","priority":1,"is_enable":true}]},
      {"ad_placement_name":"times","ad_type":2,"interval_times":2,"ad_sources":[{"source_name":"fb","ad_id":"t","priority":1,"is_enable":true}]},
      {"ad_placement_name":"time","ad_type":2,"interval_times":-1,"interval_time":10,"ad_sources":[{"source_name":"fb","ad_id":"t","priority":1,"is_enable":true}]},
      {"ad_placement_name":"days","ad_type":2,"used_days":"2","ad_sources":[{"source_name":"fb","ad_id":"d","priority":1,"is_enable":true}]}
    ]
    """;

    /// <summary>The ad scene as Program.BuildScene makes it, on the list above; init as GameTest.Start does.</summary>
    private static AdSdkManager Scene(string field = null, bool init = true)
    {
        // Resets the engine loop, so that each test's EngineLoop.Run times start from a fresh
        // loop.
        EngineLoop.Reset();
        var go = new GameObject("AdSdkManager");
        // The object starts inactive, so the asset and the optional field are in place before
        // activation at the SetActive(true) call below, which is where anything run on activation
        // will read them.
        go.SetActive(false);
        var m = go.AddComponent<AdSdkManager>();
        m.adPlacementAsset = new TextAsset(Placements);
        if (field != null)
        {
            // The field is only set when a network list is given. The network test below passes
            // null to get every network and "2,4" to get FB and Unity only.
            m.field = new GameObject("field").AddComponent<InputField>();
            m.field.text = field;
        }
        go.SetActive(true);
        if (init)
        {
            // With init false, a test can call the manager before initialisation or save a config
            // in PlayerPrefs first.
            m.InitWithRemoteConfig();
        }
        return m;
    }

    /// <summary>
    /// With "fill", the priority-9 source has no fill, the disabled priority-8 source is skipped
    /// and "ok" at priority 1 shows. With "r", the 0.5 s timeout ends before the 1 s load does.
    /// </summary>
    [Theory]
    [InlineData("fill", 5f, 1)] // no fill and disabled passed over, "ok" shows
    [InlineData("none", 5f, 0)] // no fill, then admob without a view: fail
    [InlineData("r", 0.5f, 3)] // the load takes 1 s: timeout
    public void WaterfallCallsBackOnceWithItsOutcome(string name, float timeout, int result)
    {
        var m = Scene();
        var got = new List<int>();
        m.LoadToShowAd(name, timeout, (n, r) => got.Add(r));
        // Six seconds is past the 5 s timeout and past any load and show, so a second or late
        // callback would show up in got.
        EngineLoop.Run(6);
        Assert.Equal(new[] { result }, got);
    }

    [Fact]
    public void RewardGetsSuccessAfterTheVideoCompletesAndCloses()
    {
        var m = Scene();
        int got = -1;
        m.LoadToShowAd("r", 5, (n, r) => got = r);
        // At 1.5 s the 1 s load is done and the video is showing, but no result has been given
        // yet. The result arrives on close, by 2.5 s.
        EngineLoop.Run(1.5f);
        Assert.True(m.IsShowing("r"));
        Assert.Equal(-1, got);
        EngineLoop.Run(1);
        Assert.False(m.IsShowing("r"));
        Assert.Equal(AdRewardResult.success, got);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)] // first call, nothing preloaded: the waterfall's load shows in the placeholder
    public void NativeShowsInItsPlaceholderAndHideAdHidesIt(bool preload)
    {
        var m = Scene();
        var holder = new GComponent { name = "holder", visible = false };
        holder.AddChild(new GObject { name = "mediaView", size = new Vector2(300, 200) });
        holder.AddChild(new GObject { name = "clickBtn" });
        if (preload)
        {
            // With its second argument true, IsCanShow returns false here because nothing is
            // loaded, and it starts a load, as the preload test also relies on.
            Assert.False(m.IsCanShow("native", true));
            EngineLoop.Run(1.5f);
        }
        int got = -1;
        m.LoadToShowAd("native", 5, (n, r) => got = r, holder);
        // When preloaded, the ad is ready, so LoadToShowAd shows it with no further time.
        // Otherwise it needs the waterfall's 1 s load.
        EngineLoop.Run(preload ? 0 : 1.5f);
        Assert.True(holder.visible);
        Assert.True(m.IsShowing("native"));
        // Views are keyed by placement name followed by ad id: "native" and "n" give "nativen",
        // just as "prio" and "mid" give "priomid".
        var view = m.GetAdUnitCtr("native").views["nativen"];
        Assert.Same(holder, view.baseNative.nativeParent);
        // The mediaView child's 300x200 size is carried into the native view's mediaViewRect.
        Assert.Equal(300, view.baseNative.mediaViewRect.width);
        m.HideAd("native");
        Assert.False(holder.visible);
        Assert.False(m.IsShowing("native"));
        // Hiding the native ad gives no callback.
        Assert.Equal(-1, got);
    }

    [Fact]
    public void BannerHiddenByHideAdLoadsAgainBeforeShowing()
    {
        var m = Scene();
        m.LoadToShowAd("banner");
        EngineLoop.Run(1.5f);
        Assert.True(m.IsShowing("banner"));
        m.HideAd("banner");
        Assert.False(m.IsShowing("banner"));
        // After HideAd, the banner is no longer ready. The next LoadToShowAd therefore does not
        // show it at once, but only after another 1 s load.
        Assert.False(m.IsCanShow("banner", false));
        m.LoadToShowAd("banner");
        Assert.False(m.IsShowing("banner"));
        EngineLoop.Run(1.5f);
        Assert.True(m.IsShowing("banner"));
    }

    [Theory]
    [InlineData("times")]
    [InlineData("time")]
    [InlineData("days")]
    public void EachCooldownGateRefusesUntilItOpens(string name)
    {
        var m = Scene();
        // Setting the first login day to now keeps "days" (used_days "2") inside its gate for the
        // first refusal.
        PlayerPrefs.SetString("ColorLeapLoginDay", DateTime.Now.Ticks.ToString());
        if (name != "days")
        {
            m.LoadToShowAd(name);
            // The ad loads in 1 s, shows and closes by 2.5 s. This starts the cooldown that the
            // next call runs into.
            EngineLoop.Run(2.5f); // shown and closed
        }
        var got = new List<int>();
        m.LoadToShowAd(name, 5, (n, r) => got.Add(r));
        // The refusal arrives synchronously, before any engine time passes.
        Assert.Equal(new[] { AdRewardResult.fail }, got);
        Assert.True(m.IsInCD(name));
        switch (name)
        {
            // After two calls the gate is still shut, and it opens on the third.
            case "times": // interval_times 2: three calls
                m.AddAdIntervalTimes(name);
                m.AddAdIntervalTimes(name);
                Assert.True(m.IsInCD(name));
                m.AddAdIntervalTimes(name);
                break;
            // Time stands at 2.5 s here. 7 s more gives 9.5 s, still inside the 10 s interval from
            // the show at 1 s; 2 s more gives 11.5 s, past 11 s.
            case "time": // shown at 1 s, interval_time 10
                EngineLoop.Run(7);
                Assert.True(m.IsInCD(name));
                EngineLoop.Run(2);
                break;
            case "days": // first login last year counts as 365 days
                PlayerPrefs.SetString("ColorLeapLoginDay", DateTime.Now.AddYears(-1).Ticks.ToString());
                break;
        }
        Assert.False(m.IsInCD(name));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void PreloadLoadsWithoutShowingThenShowsAtOnce(bool viaIsCanShow)
    {
        var m = Scene();
        if (viaIsCanShow)
        {
            Assert.False(m.IsCanShow("pre", true));
        }
        else
        {
            m.SeqLoadAdNotShow("pre");
        }
        EngineLoop.Run(1.5f);
        Assert.False(m.IsShowing("pre"));
        // Once preloaded, IsCanShow with false reports the ad ready without showing it.
        Assert.True(m.IsCanShow("pre", false));
        m.LoadToShowAd("pre");
        Assert.True(m.IsShowing("pre"));
        EngineLoop.Run(1.5f); // closed, the reload not yet begun
        Assert.False(m.IsCanShow("pre", false));
    }

    [Fact]
    public void CancelAllAdsShowDuringALoadDropsShowAndCallback()
    {
        var m = Scene();
        var got = new List<int>();
        m.LoadToShowAd("r", 5, (n, r) => got.Add(r));
        // One frame lets the load begin before the cancel.
        EngineLoop.Frame();
        m.CancelAllAdsShow();
        EngineLoop.Run(1.5f);
        Assert.False(m.IsShowing("r"));
        // Running past the 5 s timeout shows that neither a result nor a timeout is delivered
        // after the cancel.
        EngineLoop.Run(5);
        Assert.Empty(got);
    }

    [Fact]
    public void BeforeInitOrUnknownPlacementFailsAtOnce()
    {
        var m = Scene(init: false);
        var got = new List<int>();
        // Before InitWithRemoteConfig the call fails at once, and so does a name that the list
        // lacks after init, so got holds both failures in call order.
        m.LoadToShowAd("r", 5, (n, r) => got.Add(r));
        m.InitWithRemoteConfig();
        m.LoadToShowAd("nope", 5, (n, r) => got.Add(r));
        Assert.Equal(new[] { AdRewardResult.fail, AdRewardResult.fail }, got);
    }

    [Theory]
    [InlineData(null, new[] { AdSDkTypeEnum.GP, AdSDkTypeEnum.FB, AdSDkTypeEnum.Vungle, AdSDkTypeEnum.Unity })]
    [InlineData("2,4", new[] { AdSDkTypeEnum.FB, AdSDkTypeEnum.Unity })]
    public void InitAdGroupRegistersTheNetworksTheFieldNames(string field, AdSDkTypeEnum[] networks)
    {
        // Assert.Equal compares in order, so the order in which adGroup enumerates its keys is
        // part of the check.
        Assert.Equal(networks, Scene(field).adGroup.Keys);
    }

    [Fact]
    public void InitWithRemoteConfigUsesTheSavedConfigBeforeTheAsset()
    {
        var m = Scene(init: false);
        // A config saved under "Ad_Config" replaces the asset's list entirely: "saved" is found
        // and the asset's "r" is not.
        PlayerPrefs.SetString("Ad_Config", """[{"ad_placement_name":"saved","ad_type":2,"ad_sources":[]}]""");
        m.InitWithRemoteConfig();
        Assert.NotNull(m.GetAdUnitCtr("saved"));
        Assert.Null(m.GetAdUnitCtr("r"));
    }

    [Fact]
    public void LoadAdIdConfigParsesTheNetworksFileFromStreamingAssets()
    {
        var m = Scene();
        // A temporary folder stands in for streamingAssetsPath. The finally block restores the old
        // path and deletes the folder.
        string dir = Directory.CreateTempSubdirectory().FullName, old = Application.streamingAssetsPath;
        Application.streamingAssetsPath = dir;
        try
        {
            // A missing FBConfig.json returns quietly, while a file that is not JSON throws, of
            // whatever exception type.
            m.LoadAdIdConfig(null, AdSDkTypeEnum.FB); // no file: nothing to parse
            File.WriteAllText(Path.Combine(dir, "FBConfig.json"), "not json");
            Assert.ThrowsAny<Exception>(() => m.LoadAdIdConfig(null, AdSDkTypeEnum.FB));
        }
        finally
        {
            Application.streamingAssetsPath = old;
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void SourcesLoadFromTheHighestPriorityDown()
    {
        var m = Scene();
        m.LoadToShowAd("prio");
        // The empty-id priority-3 source gets no fill by 1 s, then "mid" loads and is showing by
        // 2.5 s. Because it succeeded, "low" is never asked to load.
        EngineLoop.Run(2.5f); // priority 3 (no fill), then 2 shows; 1 never loads
        var views = m.GetAdUnitCtr("prio").views;
        Assert.True(views["priomid"].isShowing);
        Assert.Equal(AdLoadState.notLoad, views["priolow"].loadState);
    }

    [Fact]
    public void ResultOfAViewTheUnitHasPassedOverIsIgnored()
    {
        var m = Scene();
        var got = new List<int>();
        m.LoadToShowAd("fill", 5, (n, r) => got.Add(r));
        EngineLoop.Run(2.5f); // "" failed, "ok" showing
        // The key "fill" is the placement name plus the empty ad id, so this is the source that
        // failed. Its close is ignored because the unit has moved on to "ok", whose own close by
        // 3.5 s gives the one success.
        m.GetAdUnitCtr("fill").views["fill"].HandleOnAdClosed(AdRewardResult.success);
        Assert.Empty(got);
        EngineLoop.Run(1);
        Assert.Equal(new[] { AdRewardResult.success }, got);
    }
}
