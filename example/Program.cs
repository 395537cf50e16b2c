// The start: does the engine's part for the ad test scene. It builds the scene's objects, then
// reads commands from standard input: a button's label clicks it on the next frame, "wait S"
// runs S simulated seconds; the end of input ends the program. A Lua script named as the argument
// runs first in a LuaEnv with every generated wrapper registered, so its callbacks run in the frames.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using XLua;

public static class Program
{
    public static void Main(string[] args)
    {
        BuildScene();
        var luaEnv = args.Length > 0 ? new LuaEnv() : null;
        luaEnv?.DoString(File.ReadAllText(args[0]), "@" + args[0]);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.StartsWith("wait "))
            {
                EngineLoop.Run(float.Parse(line.Substring(5), CultureInfo.InvariantCulture));
            }
            else if (line.Length > 0)
            {
                EngineLoop.Click(line);
                EngineLoop.Frame();
            }
        }
    }

    /// <summary>The ad test scene: AdSdkManager with its two config assets, and GameTest with the server list's address.</summary>
    public static void BuildScene()
    {
        EngineLoop.Reset();
        var manager = new GameObject("AdSdkManager");
        manager.SetActive(false);
        var ads = manager.AddComponent<AdSdkManager>();
        ads.adPlacementAsset = ReadAsset("ad_placement.json");
        ads.adIdConfigAsset = ReadAsset("ad_id_config.json");
        manager.SetActive(true);
        new GameObject("GameTest").AddComponent<GameTest>().serverListUrl = Environment.GetEnvironmentVariable("SERVER_LIST_URL");
        EngineLoop.Frame();
    }

    private static TextAsset ReadAsset(string name)
    {
        return new TextAsset(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, name)));
    }
}
