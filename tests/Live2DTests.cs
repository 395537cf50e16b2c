/*
 * Runs Lua scripts against the live2d.framework wrappers and checks model matrix placement, motion
 * priorities, pose fading and physics swing. NewEnv's err helper turns a raised error into its
 * message, so bad calls are checked in the same script as good ones. The engine loop is advanced
 * between scripts so that timed motions, fades and swings can finish.
 */
using live2d.framework;
using UnityEngine;
using XLua;
using Xunit;

public class Live2DTests
{
    /// <summary>
    /// Prefix of the message expected when a wrapper gets arguments that match no overload; the
    /// type and member name plus '!' follow it.
    /// </summary>
    private const string Bad = "invalid arguments to live2d.framework.";

    /// <summary>A Lua state after EngineLoop.Reset(); err(f, ...) gives f's error message, or true.</summary>
    private static LuaEnv NewEnv()
    {
        EngineLoop.Reset();
        var env = new LuaEnv();
        env.DoString("function err(...) local ok, m = pcall(...) return ok or m end");
        return env;
    }

    [Fact]
    public void ModelMatrixPlacesModelByEdgesCentreAndSize()
    {
        using (var env = NewEnv())
        {
            var r = env.DoString(@"local M = CS.live2d.framework.L2DModelMatrix
                local a, b, c, d, e, f = M(200, 100), M(200, 100), M(200, 100), M(200, 100), M(200, 100), M(200, 100)
                a:setWidth(2) a:setCenterPosition(1, 1)
                b:setHeight(2) b:right(10) b:bottom(10)
                c:centerX(7) c:centerY(8)
                d:setPosition(3, 4) e:left(5) e:top(6)
                f:setX(9) f:setX('x') f:setY(2)
                return a, b, c, d, e, f, err(M, 1), err(M, '200', 100), err(a.setX, 5, 1)");
            // Rows are scale, x, y for a 200×100 model. a's width 2 gives scale 0.01, and centring
            // at (1, 1) gives x = 1 − 200·0.01/2 = 0 and y = 1 − 100·0.01/2 = 0.5. b's height 2
            // gives 0.02, so right(10) and bottom(10) give 10 − 4 = 6 and 10 − 2 = 8. c at scale 1
            // gives 7 − 100 = −93 and 8 − 50 = −42.
            float[][] want = { new[] { .01f, 0, .5f }, new[] { .02f, 6, 8 }, new[] { 1f, -93, -42 }, new[] { 1f, 3, 4 }, new[] { 1f, 5, 6 }, new[] { 1f, 0, 2 } };
            for (int i = 0; i < 6; i++)
            {
                var tr = ((L2DModelMatrix)r[i]).tr;
                Assert.Equal(want[i], new[] { tr[5], tr[12], tr[13] }, (x, y) => System.Math.Abs(x - y) < 1e-5);
            }
            Assert.Equal(new object[] { Bad + "L2DModelMatrix constructor!", Bad + "L2DModelMatrix constructor!" }, r[6..8]);
            // With 5 passed as self, the call gets through argument checking and fails inside C#,
            // so the message is a wrapped exception, not an argument error.
            Assert.StartsWith("c# exception:System.NullReferenceException", (string)r[8]);
        }
    }

    [Fact]
    public void MotionManagerKeepsCurrentAndReservedPrioritiesUntilTheMotionEnds()
    {
        using (var env = NewEnv())
        {
            var r = env.DoString(@"mm, model, mo = CS.live2d.framework.L2DMotionManager(), CS.live2d.ALive2DModel(), CS.live2d.AMotion()
                mo.duration = 1 mo.param:Add('P', 3)
                local idle, r1, r2 = mm:updateParam(model), mm:reserveMotion(2), mm:reserveMotion(1)
                local rp, n = mm:getReservePriority(), mm:startMotionPrio(mo, 2)
                return idle, r1, r2, rp, n, mm:getCurrentPriority(), mm:getReservePriority(), mm:reserveMotion(2), mm:updateParam(model), model:getParamFloat('P')");
            // Reserving 2 succeeds and 1 is refused as lower. Starting at 2 clears the reserve to
            // 0 and refuses a new reserve of 2 while that motion is current. The update applies P
            // = 3.
            Assert.Equal(new object[] { false, true, false, 2L, 1L, 2L, 0L, false, true, 3.0 }, r);
            // Runs past the motion's 1 s duration, so the next update finds no motion and current
            // priority drops to 0 while the reserve set to 3 stays.
            EngineLoop.Run(1.1f);
            r = env.DoString(@"mm:setReservePriority(3)
                return mm:updateParam(model), mm:getCurrentPriority(), mm:getReservePriority(), mm:reserveMotion('x'),
                    err(CS.live2d.framework.L2DMotionManager, 1), err(mm.startMotionPrio, mm, 'x', 1)");
            Assert.Equal(new object[] { false, 0L, 3L, false, Bad + "L2DMotionManager constructor!" }, r[..5]);
            Assert.StartsWith("c# exception:System.InvalidCastException", (string)r[5]);
        }
    }

    [Fact]
    public void PoseLoadedFromJsonFadesToTheShownPartAndCopiesToLinks()
    {
        using (var env = NewEnv())
        {
            var r = env.DoString(@"PP, P = CS.live2d.framework.L2DPartsParam, CS.live2d.framework.L2DPose
                pose, model = P.load('{""parts_visible"":[{""group"":[{""id"":""A"",""link"":[""A2""]},{""id"":""B""}]}]}'), CS.live2d.ALive2DModel()
                function o(...) local t = {} for i, id in ipairs({...}) do t[i] = model:getPartsOpacity(id) end return table.unpack(t) end
                pose:updateParam(model)
                local a = PP('A') a.link = {PP('A3')}
                local g = {a, PP('B')}
                model:setParamFloat('VISIBLE:B', 1)
                pose:normalizePartsOpacityGroup(model, g, 0.25) pose:copyOpacityOtherParts(model, g)
                return o('A', 'A2', 'B', 'A3')");
            // With B flagged visible and a 0.25 step, A and B both read 0.5; A3, linked to A only
            // in this group, copies A's 0.5, while A2 reads 1.
            Assert.Equal(new object[] { .5, 1.0, .5, .5 }, r);
            // After a second the loaded pose has faded fully to B, and A's link A2 follows A down
            // to 0.
            EngineLoop.Run(1f);
            r = env.DoString(@"pose:updateParam(model)
                local s = CS.System.Array.CreateInstance(typeof(CS.System.String), 2) s:SetValue('C', 0) s:SetValue('D', 1)
                local p2 = P() p2:addPartsGroup(s) p2:addPartsGroup({PP('E'), PP('F')}) model:setParamFloat('VISIBLE:D', 1) p2:initParam(model)
                return err(P, 1), err(pose.addPartsGroup, pose), err(P.load, 1), err(P.load, 'x'), err(pose.addPartsGroup, pose, {'x'}), o('A', 'A2', 'B', 'C', 'D', 'E', 'F')");
            Assert.Equal(new object[] { Bad + "L2DPose constructor!", Bad + "L2DPose.addPartsGroup!", Bad + "L2DPose.load!" }, r[..3]);
            Assert.StartsWith("c# exception:System.Text.Json.JsonException", (string)r[3]);
            Assert.StartsWith("c# exception:System.ArgumentException", (string)r[4]);
            // In the C/D group the part flagged VISIBLE, D, is at 1; the E/F group has no flag and
            // shows its first part, E.
            Assert.Equal(new object[] { 0.0, 0.0, 1.0, 0.0, 1.0, 1.0, 0.0 }, r[5..]);
        }
    }

    [Fact]
    public void PhysicsLoadedFromJsonSwingsTargetAgainstTheSourceMoveThenSettles()
    {
        using (var env = NewEnv())
        {
            var r = env.DoString(@"P = CS.live2d.framework.L2DPhysics
                ph, model = P.load('{""physics_hair"":[{""setup"":{""length"":0.2,""regist"":0.5,""mass"":0.1},""src"":[{""id"":""X"",""scale"":0.01,""weight"":1}],""targets"":[{""id"":""H"",""scale"":1,""weight"":1}]}]}'), CS.live2d.ALive2DModel()
                ph:updateParam(model) P():updateParam(model)
                return err(P, 1), err(P.load, 1), err(P.load, nil), err(ph.updateParam, ph, 5)");
            Assert.Equal(new object[] { Bad + "L2DPhysics constructor!", Bad + "L2DPhysics.load!" }, r[..2]);
            Assert.StartsWith("c# exception:System.ArgumentNullException", (string)r[2]);
            Assert.StartsWith("c# exception:System.InvalidCastException", (string)r[3]);
            var h = new double[90];
            for (int i = 0; i < h.Length; i++)
            {
                EngineLoop.Frame();
                h[i] = (double)env.DoString("model:setParamFloat('X', 5) ph:updateParam(model) return model:getParamFloat('H')")[0];
            }
            // H first swings against the move (below −0.1), overshoots above 0.05 by frame 10, and
            // settles within 0.01 of zero by frame 89.
            Assert.True(h[0] < -0.1 && h[10] > 0.05);
            Assert.True(System.Math.Abs(h[89]) < 0.01);
        }
    }
}
