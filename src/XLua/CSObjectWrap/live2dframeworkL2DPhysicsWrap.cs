/*
 * Exposes live2d.framework.L2DPhysics to Lua with one instance function (updateParam), a
 * no-argument constructor and a static load on the class table. updateParam reads the physics
 * object from slot 1 and a model from slot 2, and returns nothing to Lua. load picks a C# overload
 * by the type of its single argument and pushes the object that overload returns. C# exceptions
 * reach Lua as errors that carry the exception text.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap;

public class live2dframeworkL2DPhysicsWrap
{
    public static void __Register(IntPtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        Type type = typeof(live2d.framework.L2DPhysics);
        Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "updateParam", _m_updateParam);
        Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
        Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
        // CLS_IDX is the class table, which sits one slot deeper than the method table, so load
        // is called on the class, not on an instance.
        Utils.RegisterFunc(L, Utils.CLS_IDX, "load", _m_load_xlua_st_);
        Utils.EndClassRegister(type, L, translator);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int __CreateInstance(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the class table may be on the stack, so the constructor takes no arguments.
            if (LuaAPI.lua_gettop(L) == 1)
            {
                live2d.framework.L2DPhysics result = new live2d.framework.L2DPhysics();
                translator.Push(L, result);
                return 1;
            }
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
        return LuaAPI.luaL_error(L, "invalid arguments to live2d.framework.L2DPhysics constructor!");
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_updateParam(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            live2d.framework.L2DPhysics self = (live2d.framework.L2DPhysics)translator.FastGetCSObj(L, 1);
            live2d.ALive2DModel model = (live2d.ALive2DModel)translator.GetObject(L, 2, typeof(live2d.ALive2DModel));
            // Nothing is pushed and 0 is returned, so physics:updateParam(model) yields no values
            // in Lua.
            self.updateParam(model);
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
            // Lua string's contents to it as bytes.
            if (argCount == 1 && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
            {
                live2d.framework.L2DPhysics result = live2d.framework.L2DPhysics.load(LuaAPI.lua_tobytes(L, 1));
                translator.Push(L, result);
                return 1;
            }
            if (argCount == 1 && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
            {
                live2d.framework.L2DPhysics result = live2d.framework.L2DPhysics.load(LuaAPI.lua_tostring(L, 1));
                translator.Push(L, result);
                return 1;
            }
            // A single argument that the translator accepts as char[] selects the char-array
            // overload.
            if (argCount == 1 && translator.Assignable<char[]>(L, 1))
            {
                live2d.framework.L2DPhysics result = live2d.framework.L2DPhysics.load((char[])translator.GetObject(L, 1, typeof(char[])));
                translator.Push(L, result);
                return 1;
            }
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
        // Reached when no branch matched, for example with no argument, with two arguments, or
        // with one the translator cannot make into char[].
        return LuaAPI.luaL_error(L, "invalid arguments to live2d.framework.L2DPhysics.load!");
    }
}
