/*
 * Exposes live2d.framework.L2DPose to Lua with five instance functions in the method table, a
 * no-argument constructor and a static load on the class table. The instance functions read the
 * pose from slot 1 and pass models, parts groups and a time step from later slots to the C#
 * methods, returning nothing to Lua. addPartsGroup and load choose between C# overloads by testing
 * the argument type in a fixed order. When no overload fits, they raise an invalid-arguments
 * error. C# exceptions in any of them reach Lua as errors that carry the exception text.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap;

public class live2dframeworkL2DPoseWrap
{
    public static void __Register(IntPtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        Type type = typeof(live2d.framework.L2DPose);
        // Five method slots and no properties, matching the five registrations below.
        Utils.BeginObjectRegister(type, L, translator, 0, 5, 0, 0);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "addPartsGroup", _m_addPartsGroup);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "updateParam", _m_updateParam);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "initParam", _m_initParam);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "normalizePartsOpacityGroup", _m_normalizePartsOpacityGroup);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "copyOpacityOtherParts", _m_copyOpacityOtherParts);
        Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
        // Two class-side fields are needed, the constructor and load. Load goes on the class table
        // at CLS_IDX.
        Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
        Utils.RegisterFunc(L, Utils.CLS_IDX, "load", _m_load_xlua_st_);
        Utils.EndClassRegister(type, L, translator);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int __CreateInstance(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the class table may be on the stack, so L2DPose() takes no arguments.
            if (LuaAPI.lua_gettop(L) == 1)
            {
                live2d.framework.L2DPose result = new live2d.framework.L2DPose();
                translator.Push(L, result);
                return 1;
            }
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
        return LuaAPI.luaL_error(L, "invalid arguments to live2d.framework.L2DPose constructor!");
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_addPartsGroup(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            live2d.framework.L2DPose self = (live2d.framework.L2DPose)translator.FastGetCSObj(L, 1);
            // addPartsGroup has two C# overloads, so the argument count and type are checked here
            // instead of being read blindly as in the other wrappers.
            int argCount = LuaAPI.lua_gettop(L);
            // L2DPartsParam[] is tried first, so a value assignable to both array types goes to
            // that overload.
            if (argCount == 2 && translator.Assignable<live2d.framework.L2DPartsParam[]>(L, 2))
            {
                live2d.framework.L2DPartsParam[] partsGroup = (live2d.framework.L2DPartsParam[])translator.GetObject(L, 2, typeof(live2d.framework.L2DPartsParam[]));
                self.addPartsGroup(partsGroup);
                return 0;
            }
            // A string[] of part ids selects the other overload. Any other value or argument count
            // leaves both branches and raises the invalid-arguments error below.
            if (argCount == 2 && translator.Assignable<string[]>(L, 2))
            {
                string[] partsIds = (string[])translator.GetObject(L, 2, typeof(string[]));
                self.addPartsGroup(partsIds);
                return 0;
            }
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
        return LuaAPI.luaL_error(L, "invalid arguments to live2d.framework.L2DPose.addPartsGroup!");
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_updateParam(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            live2d.framework.L2DPose self = (live2d.framework.L2DPose)translator.FastGetCSObj(L, 1);
            live2d.ALive2DModel model = (live2d.ALive2DModel)translator.GetObject(L, 2, typeof(live2d.ALive2DModel));
            self.updateParam(model);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_initParam(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            live2d.framework.L2DPose self = (live2d.framework.L2DPose)translator.FastGetCSObj(L, 1);
            // initParam reads the same slots as updateParam, the pose at slot 1 and the model at
            // slot 2. The two differ only in the C# method they call.
            live2d.ALive2DModel model = (live2d.ALive2DModel)translator.GetObject(L, 2, typeof(live2d.ALive2DModel));
            self.initParam(model);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_normalizePartsOpacityGroup(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            live2d.framework.L2DPose self = (live2d.framework.L2DPose)translator.FastGetCSObj(L, 1);
            live2d.ALive2DModel model = (live2d.ALive2DModel)translator.GetObject(L, 2, typeof(live2d.ALive2DModel));
            // Slots run model, parts group, then time step. pose:normalizePartsOpacityGroup(model,
            // group, 0.016) passes 0.016 narrowed to float.
            live2d.framework.L2DPartsParam[] partsGroup = (live2d.framework.L2DPartsParam[])translator.GetObject(L, 3, typeof(live2d.framework.L2DPartsParam[]));
            // lua_tonumber does not check the type, so a missing time step reads as 0 instead of
            // raising an error.
            float deltaTime = (float)LuaAPI.lua_tonumber(L, 4);
            self.normalizePartsOpacityGroup(model, partsGroup, deltaTime);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_copyOpacityOtherParts(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            live2d.framework.L2DPose self = (live2d.framework.L2DPose)translator.FastGetCSObj(L, 1);
            live2d.ALive2DModel model = (live2d.ALive2DModel)translator.GetObject(L, 2, typeof(live2d.ALive2DModel));
            // copyOpacityOtherParts takes the same model and parts group as the normalize call,
            // but no time step.
            live2d.framework.L2DPartsParam[] partsGroup = (live2d.framework.L2DPartsParam[])translator.GetObject(L, 3, typeof(live2d.framework.L2DPartsParam[]));
            self.copyOpacityOtherParts(model, partsGroup);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_load_xlua_st_(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int argCount = LuaAPI.lua_gettop(L);
            // A string or nil at slot 1 selects the byte-array overload. lua_tobytes passes the
            // string's contents to it as bytes.
            if (argCount == 1 && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
            {
                live2d.framework.L2DPose result = live2d.framework.L2DPose.load(LuaAPI.lua_tobytes(L, 1));
                translator.Push(L, result);
                return 1;
            }
            if (argCount == 1 && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
            {
                live2d.framework.L2DPose result = live2d.framework.L2DPose.load(LuaAPI.lua_tostring(L, 1));
                translator.Push(L, result);
                return 1;
            }
            // A single argument that the translator accepts as char[] selects the char-array
            // overload.
            if (argCount == 1 && translator.Assignable<char[]>(L, 1))
            {
                live2d.framework.L2DPose result = live2d.framework.L2DPose.load((char[])translator.GetObject(L, 1, typeof(char[])));
                translator.Push(L, result);
                return 1;
            }
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
        // Reached when no branch matched, for example with no argument or with two arguments.
        return LuaAPI.luaL_error(L, "invalid arguments to live2d.framework.L2DPose.load!");
    }
}
