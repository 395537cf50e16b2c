using UnityEngine;
using Xunit;

public class GameTestSceneTests
{
    [Fact]
    public void TestButtonShowsInterstitialThenCooldownRefusesAndDelClearsPrefs()
    {
        Program.BuildScene();
        EngineLoop.Click("test");
        EngineLoop.Run(1.5f);
        Assert.True(AdSdkManager.Singleton.IsShowing("result_interstitial"));
        EngineLoop.Run(1.5f);
        Assert.False(AdSdkManager.Singleton.IsShowing("result_interstitial"));
        Assert.True(PlayerPrefs.HasKey("result_interstitial"));

        EngineLoop.Click("test");
        EngineLoop.Run(3f);
        Assert.False(AdSdkManager.Singleton.IsShowing("result_interstitial"));
        Assert.True(AdSdkManager.Singleton.IsInCD("result_interstitial"));

        EngineLoop.Click("del");
        EngineLoop.Frame();
        Assert.False(PlayerPrefs.HasKey("result_interstitial"));
    }
}
