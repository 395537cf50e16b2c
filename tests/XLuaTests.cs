/*
 * Runs Lua through XLua against the game's C# types. The tests read and replace
 * LuaCallCsList.LuaCallCSharp from Lua, and convert strings and numbers to enums with __CastFrom.
 * They also check how C# exceptions and conversion errors appear as Lua errors, and drive a
 * GameObject and a LeanTween delayed callback from Lua. Each LuaEnv is disposed by its using
 * block.
 */
using System;
using System.Linq;
using UnityEngine;
using XLua;
using Xunit;

public class XLuaTests
{
    [Fact]
    public void LuaCallCSharpListsWrappedTypesAndLuaReplacesIt()
    {
        EngineLoop.Reset();
        var saved = LuaCallCsList.LuaCallCSharp;
        using (var env = new LuaEnv())
        {
            // The Lua code walks the list by Count and zero-based get_Item and joins the type
            // names. The result must match the C# order.
            var names = env.DoString(@"local l, names = CS.LuaCallCsList.LuaCallCSharp, {}
                for i = 0, l.Count - 1 do names[#names + 1] = l:get_Item(i).Name end
                return table.concat(names, ',')");
            Assert.Equal(string.Join(",", saved.Select(t => t.Name)), names[0]);
            Assert.Contains("LeanTweenType", (string)names[0]);

            // Assigning a Lua table of types converts it to the property's C# collection.
            env.DoString("CS.LuaCallCsList.LuaCallCSharp = { typeof(CS.TweenAction) }");
            Assert.Equal(new[] { typeof(TweenAction) }, LuaCallCsList.LuaCallCSharp);
        }
        // Restores the original list so that later tests see the unchanged list.
        LuaCallCsList.LuaCallCSharp = saved;
    }

    [Theory]
    [InlineData("LeanTweenType", "easeOutQuad", 2)]
    [InlineData("TweenAction", "MOVE_Z", 2)]
    public void EnumWrapperGivesValuesAndItsErrorsReachPcall(string type, string name, int value)
    {
        EngineLoop.Reset();
        using (var env = new LuaEnv())
        {
            // The doubled braces produce a Lua empty table, which __CastFrom must reject. Eight
            // values come back: the enum field, casts from the name and from the number, an
            // equality check of two casts, and the two pcall results.
            var r = env.DoString($@"local T = CS.{type}
                local ok1, e1 = pcall(T.__CastFrom, 'nope')
                local ok2, e2 = pcall(T.__CastFrom, {{}})
                return T.{name}, T.__CastFrom('{name}'), T.__CastFrom({value}), T.__CastFrom(1) == T.__CastFrom(1), ok1, e1, ok2, e2");
            // The type is looked up by its short name in the assembly that holds TweenAction.
            object expected = Enum.ToObject(typeof(TweenAction).Assembly.GetType(type), value);
            Assert.Equal(new[] { expected, expected, expected, true, false }, r.Take(5));
            Assert.EndsWith("invalid string for " + type + "!", (string)r[5]);
            Assert.False((bool)r[6]);
            Assert.Contains("invalid lua type for " + type + "! Expect number or string", (string)r[7]);
        }
    }

    [Fact]
    public void CSharpExceptionInWrapperIsLuaErrorForPcallAndLuaExceptionUncaught()
    {
        EngineLoop.Reset();
        var saved = LuaCallCsList.LuaCallCSharp;
        using (var env = new LuaEnv())
        {
            var r = env.DoString("return pcall(function() CS.LuaCallCsList.LuaCallCSharp = 5 end)");
            Assert.False((bool)r[0]);
            Assert.StartsWith("[string \"chunk\"]:1: c# exception:System.InvalidCastException", (string)r[1]);
            // The failed assignment leaves the property holding the same list instance.
            Assert.Same(saved, LuaCallCsList.LuaCallCSharp);
            // Without pcall the error escapes DoString as a LuaException. Its message uses the
            // chunk name passed as the second argument.
            var e = Assert.Throws<LuaException>(() => env.DoString("CS.TweenAction.__CastFrom('x')", "script"));
            Assert.Equal("[string \"script\"]:1: invalid string for TweenAction!", e.Message);
        }
    }

    [Fact]
    public void TypeWithoutWrapperIsCreatedAndReachedByReflectionAndLuaCallbackRunsInAFrame()
    {
        EngineLoop.Reset();
        using (var env = new LuaEnv())
        {
            var go = (GameObject)env.DoString(@"local go = CS.UnityEngine.GameObject('car')
                go:SetActive(false)
                go.name = go.name .. '1'
                CS.LeanTween.delayedCall(0.5, function() go.name = go.transform.gameObject.name .. '!' end)
                collectgarbage()
                return go")[0];
            Assert.Equal("car1", go.name);
            Assert.False(go.activeSelf);
            EngineLoop.Run(1f);
            // The callback ran during the simulated second and read the name back through the
            // transform.
            Assert.Equal("car1!", go.name);
        }
    }
}
