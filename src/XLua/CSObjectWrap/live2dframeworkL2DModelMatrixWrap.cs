/*
 * Exposes live2d.framework.L2DModelMatrix to Lua through xLua. __Register builds a method table
 * with twelve instance functions and a class table that creates new instances when it is called.
 * Each instance function gets the matrix from stack slot 1 through GetSelf, reads its number
 * arguments from the following slots as float, calls the matching C# method and pushes nothing
 * back. Every C# exception is caught and reported to the Lua caller as an error that carries the
 * exception text. __Register must run against a Lua state before any of these functions can be
 * reached from that state.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap;

public class live2dframeworkL2DModelMatrixWrap
{
    public static void __Register(IntPtr L)
    {
        // Finds the translator bound to this Lua state. Each callback below repeats this lookup
        // from its own L rather than keeping it in a field.
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        Type type = typeof(live2d.framework.L2DModelMatrix);
        // The counts 0, 12, 0, 0 size the metatable, method, getter and setter tables. Twelve
        // matches the RegisterFunc calls that follow, and the zero getters and setters mean the
        // matrix exposes no properties to Lua.
        Utils.BeginObjectRegister(type, L, translator, 0, 12, 0, 0);
        // METHOD_IDX is the method table that BeginObjectRegister leaves on the stack, so every
        // instance method is registered there.
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "setPosition", _m_setPosition);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "setCenterPosition", _m_setCenterPosition);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "top", _m_top);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "bottom", _m_bottom);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "left", _m_left);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "right", _m_right);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "centerX", _m_centerX);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "centerY", _m_centerY);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "setX", _m_setX);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "setY", _m_setY);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "setHeight", _m_setHeight);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "setWidth", _m_setWidth);
        Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
        // The class table gets one field, __CreateInstance. Lua reaches it by calling the class
        // itself, as in CS.live2d.framework.L2DModelMatrix(800, 600).
        Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
        Utils.EndClassRegister(type, L, translator);
    }

    /// <summary>
    /// The attribute marks the static method as a lua_CSFunction callback, so native Lua can call
    /// it when the code is compiled ahead of time.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int __CreateInstance(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Slot 1 holds the class table the call came through, so a call with a width and a
            // height leaves three values on the stack. Both must be real Lua numbers. (800, 600)
            // passes, while ("800", 600) or a missing height falls through to the
            // invalid-arguments error at the end.
            if (LuaAPI.lua_gettop(L) == 3 && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
            {
                float width = (float)LuaAPI.lua_tonumber(L, 2);
                float height = (float)LuaAPI.lua_tonumber(L, 3);
                live2d.framework.L2DModelMatrix result = new live2d.framework.L2DModelMatrix(width, height);
                // The 1 returned tells Lua that one result, the new matrix, was left on the stack.
                translator.Push(L, result);
                return 1;
            }
        }
        catch (Exception e)
        {
            // Concatenation calls e.ToString(), so the Lua caller sees the exception's type,
            // message and stack trace after the prefix.
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
        // Reached when the argument check fails without an exception. The message names the
        // constructor, so the Lua side can tell which call was rejected.
        return LuaAPI.luaL_error(L, "invalid arguments to live2d.framework.L2DModelMatrix constructor!");
    }

    /// <summary>
    /// Casts the object at slot 1, the receiver of a colon call such as m:setX(5), to the matrix
    /// type. A cast to the wrong type throws InvalidCastException, and every caller's catch turns
    /// that into a Lua error.
    /// </summary>
    private static live2d.framework.L2DModelMatrix GetSelf(IntPtr L)
    {
        return (live2d.framework.L2DModelMatrix)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_setPosition(IntPtr L)
    {
        try
        {
            live2d.framework.L2DModelMatrix self = GetSelf(L);
            // lua_tonumber does no type check. Numeric strings convert, other values read as 0,
            // and the double is narrowed to float. For m:setPosition(10, 20), x is 10 and y is 20.
            float x = (float)LuaAPI.lua_tonumber(L, 2);
            float y = (float)LuaAPI.lua_tonumber(L, 3);
            self.setPosition(x, y);
            // Returning 0 means nothing is pushed back, so the Lua call yields no values.
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_setCenterPosition(IntPtr L)
    {
        try
        {
            live2d.framework.L2DModelMatrix self = GetSelf(L);
            float x = (float)LuaAPI.lua_tonumber(L, 2);
            float y = (float)LuaAPI.lua_tonumber(L, 3);
            self.setCenterPosition(x, y);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_top(IntPtr L)
    {
        try
        {
            live2d.framework.L2DModelMatrix self = GetSelf(L);
            // top, bottom, left, right, centerX and centerY each take one number from slot 2.
            // Their wrappers differ only in the C# method they call.
            float value = (float)LuaAPI.lua_tonumber(L, 2);
            self.top(value);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_bottom(IntPtr L)
    {
        try
        {
            live2d.framework.L2DModelMatrix self = GetSelf(L);
            float value = (float)LuaAPI.lua_tonumber(L, 2);
            self.bottom(value);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_left(IntPtr L)
    {
        try
        {
            live2d.framework.L2DModelMatrix self = GetSelf(L);
            float value = (float)LuaAPI.lua_tonumber(L, 2);
            self.left(value);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_right(IntPtr L)
    {
        try
        {
            live2d.framework.L2DModelMatrix self = GetSelf(L);
            float value = (float)LuaAPI.lua_tonumber(L, 2);
            self.right(value);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_centerX(IntPtr L)
    {
        try
        {
            live2d.framework.L2DModelMatrix self = GetSelf(L);
            float value = (float)LuaAPI.lua_tonumber(L, 2);
            self.centerX(value);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_centerY(IntPtr L)
    {
        try
        {
            live2d.framework.L2DModelMatrix self = GetSelf(L);
            float value = (float)LuaAPI.lua_tonumber(L, 2);
            self.centerY(value);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_setX(IntPtr L)
    {
        try
        {
            live2d.framework.L2DModelMatrix self = GetSelf(L);
            float value = (float)LuaAPI.lua_tonumber(L, 2);
            self.setX(value);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_setY(IntPtr L)
    {
        try
        {
            live2d.framework.L2DModelMatrix self = GetSelf(L);
            float value = (float)LuaAPI.lua_tonumber(L, 2);
            self.setY(value);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_setHeight(IntPtr L)
    {
        try
        {
            live2d.framework.L2DModelMatrix self = GetSelf(L);
            // Any value at slot 2 is accepted. m:setHeight() with no argument reads 0 rather than
            // raising an error.
            float value = (float)LuaAPI.lua_tonumber(L, 2);
            self.setHeight(value);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_setWidth(IntPtr L)
    {
        try
        {
            live2d.framework.L2DModelMatrix self = GetSelf(L);
            float value = (float)LuaAPI.lua_tonumber(L, 2);
            self.setWidth(value);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }
}
