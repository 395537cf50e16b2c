/*
 * Runs Lua scripts that call the LeanTweenExt helpers, the engine event agents and ModelAsset,
 * then advances the engine loop and checks positions, rotations, destroyed objects and Lua globals
 * at set times. Lua gives each script a fresh loop and Lua state with short aliases for Vector3,
 * LeanTweenExt and GameObject. Timings are chosen so that checks fall clearly before or after each
 * tween or delay ends.
 */
using UnityEngine;
using XLua;
using Xunit;

// The scene helpers as the game's Lua scripts call them, through their wrappers.
public class LuaSceneTests
{
    static LuaEnv Lua(string script)
    {
        EngineLoop.Reset();
        var env = new LuaEnv();
        env.DoString("V3, Ext, GO = CS.UnityEngine.Vector3, CS.LeanTweenExt, CS.UnityEngine.GameObject\n" + script);
        return env;
    }

    [Fact]
    public void ValuesAreTweenedToLuaThenDone()
    {
        using (var env = Lua(@"got, done = {}, 0
            Ext.Value(0, 10, 1, 0.5, function(v) got[#got + 1] = v end, function() done = done + 1 end)
            Ext.ValueV3(V3(0, 0, 0), V3(2, 4, 6), 1, 0, function(v) v3 = v end)"))
        {
            EngineLoop.Run(1);
            var r = env.DoString("return v3, done, got[#got]");
            Assert.Equal(new object[] { new Vector3(2, 4, 6), 0L }, r[..2]);
            // At 1 s the value reads about 5 and done is still 0, while the undelayed ValueV3 has
            // reached (2, 4, 6). By 1.6 s Value ends at 10 and done has fired once, which fits its
            // 0.5 delay.
            Assert.InRange((double)r[2], 4.5, 5.5);
            EngineLoop.Run(0.6f);
            Assert.Equal(new object[] { 1L, 10.0 }, env.DoString("return done, got[#got]"));
        }
    }

    [Fact]
    public void RepeatStopsOnFalseCountedRepeatEndsAndCancelledCallsNeverFire()
    {
        using (var env = Lua(@"n, counted, fired, nf = 0, 0, 0, 0
            Ext.RepeatCall(0.5, function() n = n + 1 return n < 3 end)
            Ext.RepeatCall(0.5, 2, function() counted = counted + 1 end)
            CS.LeanTween.cancel(Ext.DelayCall(1, function() fired = fired + 10 end))
            Ext.DelayCall(1, function() fired = fired + 1 end)
            Ext.CancelWaitForNextFrameCall(Ext.WaitForNextFrameCall(function() nf = nf + 10 end))
            Ext.WaitForNextFrameCall(function() nf = nf + 1 end)"))
        {
            // WaitForNextFrameCall runs nothing until the next frame, and the cancelled one never
            // runs, so nf goes from 0 to 1.
            Assert.Equal(0L, env.DoString("return nf")[0]);
            EngineLoop.Frame();
            Assert.Equal(1L, env.DoString("return nf")[0]);
            EngineLoop.Run(0.9f);
            // By 0.9 s each repeat has fired once, at 0.5 s, and neither 1 s delay has run.
            Assert.Equal(new object[] { 1L, 1L, 0L }, env.DoString("return n, counted, fired"));
            EngineLoop.Run(3);
            // The first repeat stops on its third call, when n < 3 turns false. The counted one
            // stops at 2. Only the uncancelled delay adds to fired.
            Assert.Equal(new object[] { 3L, 2L, 1L, 1L }, env.DoString("return n, counted, fired, nf"));
        }
    }

    [Fact]
    public void ObjectsMoveAsNamed()
    {
        using (var env = Lua(@"a, b, c, d, e = GO('a'), GO('b'), GO('c'), GO('d'), GO('e')
            b.transform.position = V3(3, 0, 0)
            b.transform.localScale = V3(2, 2, 2)
            Ext.MoveWithDir(a, V3(1, 0, 0), 0.5, 2)
            Ext.TransPosRotScale(c.transform, b.transform, 1)
            Ext.MoveToTransform(d, b.transform, 2)
            Ext.MoveWithBezier(e, V3(4, 0, 0), 1, 2, function() arrived = true end)"))
        {
            var o = env.DoString("return a.transform, b.transform, c.transform, d.transform, e.transform");
            Transform a = (Transform)o[0], b = (Transform)o[1], c = (Transform)o[2], d = (Transform)o[3], e = (Transform)o[4];
            EngineLoop.Run(1);
            // a moves 2 units per second and rests at (4, 0, 0) by 2.1 s.
            Assert.Equal(new Vector3(2, 0, 0), a.position);
            Assert.Equal((b.position, b.localScale), (c.position, c.localScale));
            Assert.True(e.position.y > 0);
            // Moving b after 1 s checks that MoveToTransform ends at the target's current
            // position, not where the target was at the start.
            b.position = new Vector3(0, 5, 0);
            EngineLoop.Run(1.1f);
            Assert.Equal(new Vector3(4, 0, 0), a.position);
            Assert.Equal(b.position, d.position);
            Assert.Equal(new Vector3(4, 0, 0), e.position);
            Assert.Equal(true, env.DoString("return arrived")[0]);
        }
    }

    [Fact]
    public void ObjectsCircleTurnSwingAndYoyo()
    {
        using (var env = Lua(@"a, b, c, d, hit, over = GO('a'), GO('b'), GO('c'), GO('d'), 0, 0
            a.transform.position = V3(5, 0, 0)
            Ext.RotateAroundPoint(a, V3(1, 0, 0), V3(0, 1, 0), 2, 2)
            Ext.AlwaysRotateY(b, 2)
            Ext.HammerRotate(c, 60, 0, 1, 0.5, function() hit = hit + 1 end, function() over = over + 1 end)
            Ext.YoyoMove(d, V3(0, 1, 0), 1)"))
        {
            var o = env.DoString("return a.transform, b.transform, c.transform, d.transform");
            Transform a = (Transform)o[0], b = (Transform)o[1], c = (Transform)o[2], d = (Transform)o[3];
            EngineLoop.Run(1);
            // a starts 4 units from the pivot (1, 0, 0) and is on the opposite side, at (−1, 0,
            // 0), after 1 s.
            Assert.Equal(new Vector3(-1, 0, 0), a.position);
            Assert.Equal(180, b.eulerAngles.y, 3);
            Assert.Equal(0, c.eulerAngles.z, 2);
            // d reaches the offset (0, 1, 0) at 1 s and is back at zero at 2 s.
            Assert.Equal(new Vector3(0, 1, 0), d.position);
            // At 1 s c's z angle is 0 and hit has fired once; by 2 s c is at 60 and over has fired
            // once.
            Assert.Equal(new object[] { 1L, 0L }, env.DoString("return hit, over"));
            EngineLoop.Run(1);
            Assert.Equal(new Vector3(3, 0, 0), a.position);
            Assert.Equal(60, c.eulerAngles.z);
            Assert.Equal(Vector3.zero, d.position);
            Assert.Equal(new object[] { 1L, 1L }, env.DoString("return hit, over"));
        }
    }

    [Fact]
    public void DelayDestoryDestroysOrOnlyDeactivates()
    {
        using (var env = Lua(@"a, b = GO('a'), GO('b')
            Ext.DelayDestory(1, a)
            Ext.DelayDestory(1, b, true)"))
        {
            var o = env.DoString("return a, b");
            GameObject a = (GameObject)o[0], b = (GameObject)o[1];
            EngineLoop.Run(0.9f);
            Assert.True(a && b.activeSelf);
            EngineLoop.Run(0.2f);
            // Unity objects test false once destroyed, so a is gone, while b, given true, is kept
            // alive but inactive.
            Assert.False(a);
            Assert.True(b && !b.activeSelf);
        }
    }

    [Fact]
    public void FlyerIsDestroyedOnceOutOfViewAnInteractiveOneAfterComingIn()
    {
        using (var env = Lua(@"cam = GO('cam'):AddComponent(typeof(CS.UnityEngine.Camera))
            cam.projectionMatrix = CS.UnityEngine.Matrix4x4.Scale(V3(0.2, 0.2, 1))
            a, b, c = GO('a'), GO('b'), GO('c')
            b.transform.position = V3(-6, 0, 0)
            c.transform.position = V3(-6, 0, 0)
            Ext.MoveWithDirAutoDestoryWhenOutScreen(a, cam, V3(1, 0, 0), 0.5, false)
            Ext.MoveWithDirAutoDestoryWhenOutScreen(b, cam, V3(1, 0, 0), 0.5, false)
            Ext.MoveWithDirAutoDestoryWhenOutScreen(c, cam, V3(1, 0, 0), 0.5, true)"))
        {
            var o = env.DoString("return a, b, c");
            GameObject a = (GameObject)o[0], b = (GameObject)o[1], c = (GameObject)o[2];
            EngineLoop.Frame();
            // b started outside and is not flagged interactive, so one frame is enough to destroy
            // it.
            Assert.False(b);
            EngineLoop.Run(2.4f);
            // c, flagged true, survives starting off screen; a is destroyed between 2.4 s and 2.6
            // s.
            Assert.True(a && c);
            EngineLoop.Run(0.2f);
            Assert.False(a);
            EngineLoop.Run(5.5f);
            Assert.False(c);
        }
    }

    [Fact]
    public void AgentsHandTheEngineEventsToLuaHandlers()
    {
        using (var env = Lua(@"log, go = {}, GO('go')
            local function add(s) return function(g, c) log[#log + 1] = s .. g.name .. (c and c.gameObject and c.gameObject.name or '') end end
            go:AddComponent(typeof(CS.MouseAgent)):Init(add('down '), add('held '), nil)
            go:AddComponent(typeof(CS.CollisionAgent)):Init(add('enter '), nil, add('exit '))
            go:AddComponent(typeof(CS.Collision2DAgent)):Init(add('enter2D '))
            hit = CS.UnityEngine.Collision()
            hit.gameObject = GO('other')"))
        {
            var o = env.DoString("return go, hit");
            var go = (GameObject)o[0];
            // Mouse up and collision stay have nil handlers, so only five of the seven messages
            // log. The 2D collision carries no game object, so its entry has no suffix.
            foreach (var e in new[] { "OnMouseDown", "OnMouseDrag", "OnMouseUp", "OnCollisionEnter", "OnCollisionStay", "OnCollisionExit" })
                go.SendMessage(e, o[1]);
            go.SendMessage("OnCollisionEnter2D", new Collision2D());
            Assert.Equal("down go,held go,enter goother,exit goother,enter2D go", env.DoString("return table.concat(log, ',')")[0]);
        }
    }

    [Fact]
    public void ModelIsSharedUntilItsLastUnloadAndMissingPathGivesNothing()
    {
        using (var env = Lua(""))
        {
            var r = env.DoString(@"local M = CS.ModelAssetManager.Singleton
                local a, b = CS.ModelAsset(M, 'Model/car'), CS.ModelAsset(M, 'Model/car')
                local m = a:GetMainAsset()
                local same = m:Equals(b:GetMainAsset())
                a:Unload()
                a:Unload()
                local kept = not m:Equals(nil)
                b:Unload()
                local missing = CS.ModelAsset(M, 'Model/none')
                missing:Unload()
                return m, same, kept, a:GetMainAsset(), missing:GetMainAsset(), CS.ModelAsset(M, nil):GetMainAsset()");
            // The shared asset is destroyed after the last holder unloads, so it tests false
            // though it is still a TextAsset.
            Assert.IsType<TextAsset>(r[0]);
            Assert.False((TextAsset)r[0]);
            // Both holders got the same asset, and a's second Unload did not free it while b still
            // held it. Unloaded, missing and nil paths all give nil.
            Assert.Equal(new object[] { true, true, null, null, null }, r[1..]);
        }
    }

    [Theory]
    [InlineData("Ext.Value(0, 1, 1, 0, 'f')", "LeanTweenExt.Value!")]
    [InlineData("CS.ModelAsset(CS.ModelAssetManager.Singleton, 5)", "ModelAsset constructor!")]
    [InlineData("CS.Collision2DAgent():Init(1)", "Collision2DAgent.Init!")]
    public void WrongArgumentsFromLuaAreLuaErrors(string call, string message)
    {
        using (var env = Lua(""))
        {
            var r = env.DoString("return pcall(function() " + call + " end)");
            Assert.Equal(false, r[0]);
            Assert.EndsWith("invalid arguments to " + message, (string)r[1]);
        }
    }
}
