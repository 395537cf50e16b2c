/*
 * Exposes live2d.framework.L2DMotionManager to Lua. __Register puts six instance functions in the
 * method table and a zero-argument constructor on the class. Each instance function reads the
 * manager from slot 1 and converts the rest of the stack to C# values. It then calls the matching
 * method and pushes back an integer or boolean when the method returns one. Priorities pass both
 * ways as Lua integers, and model and motion objects are read through the translator with their
 * expected C# type. Exceptions reach Lua as errors that carry the exception text.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap;

public class live2dframeworkL2DMotionManagerWrap
{
    public static void __Register(IntPtr L)
    {
        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        Type type = typeof(live2d.framework.L2DMotionManager);
        // Six method slots and no properties, matching the six RegisterFunc calls below.
        Utils.BeginObjectRegister(type, L, translator, 0, 6, 0, 0);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "getCurrentPriority", _m_getCurrentPriority);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "getReservePriority", _m_getReservePriority);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "reserveMotion", _m_reserveMotion);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "setReservePriority", _m_setReservePriority);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "updateParam", _m_updateParam);
        Utils.RegisterFunc(L, Utils.METHOD_IDX, "startMotionPrio", _m_startMotionPrio);
        Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
        Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
        Utils.EndClassRegister(type, L, translator);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int __CreateInstance(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the class table itself may be on the stack.
            // CS.live2d.framework.L2DMotionManager() creates a manager, while passing any argument
            // raises the invalid-arguments error.
            if (LuaAPI.lua_gettop(L) == 1)
            {
                live2d.framework.L2DMotionManager result = new live2d.framework.L2DMotionManager();
                translator.Push(L, result);
                return 1;
            }
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
        return LuaAPI.luaL_error(L, "invalid arguments to live2d.framework.L2DMotionManager constructor!");
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_getCurrentPriority(IntPtr L)
    {
        try
        {
            // FastGetCSObj reads the receiver at slot 1, and the explicit cast is what rejects an
            // object of the wrong type. The catch turns that rejection into a Lua error.
            live2d.framework.L2DMotionManager self = (live2d.framework.L2DMotionManager)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
            int priority = self.getCurrentPriority();
            // The priority is pushed as a Lua integer, and the 1 returned tells Lua there is one
            // result.
            LuaAPI.xlua_pushinteger(L, priority);
            return 1;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_getReservePriority(IntPtr L)
    {
        try
        {
            live2d.framework.L2DMotionManager self = (live2d.framework.L2DMotionManager)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
            int priority = self.getReservePriority();
            LuaAPI.xlua_pushinteger(L, priority);
            return 1;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_reserveMotion(IntPtr L)
    {
        try
        {
            live2d.framework.L2DMotionManager self = (live2d.framework.L2DMotionManager)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
            // The requested priority is read as an integer from slot 2, so mgr:reserveMotion(3)
            // passes 3. The bool the manager returns reaches Lua as true or false.
            int priority = LuaAPI.xlua_tointeger(L, 2);
            bool reserved = self.reserveMotion(priority);
            LuaAPI.lua_pushboolean(L, reserved);
            return 1;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_setReservePriority(IntPtr L)
    {
        try
        {
            live2d.framework.L2DMotionManager self = (live2d.framework.L2DMotionManager)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
            int priority = LuaAPI.xlua_tointeger(L, 2);
            self.setReservePriority(priority);
            return 0;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_updateParam(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            live2d.framework.L2DMotionManager self = (live2d.framework.L2DMotionManager)translator.FastGetCSObj(L, 1);
            // Unlike the receiver, the model at slot 2 is read through GetObject with the type it
            // must have.
            live2d.ALive2DModel model = (live2d.ALive2DModel)translator.GetObject(L, 2, typeof(live2d.ALive2DModel));
            bool updated = self.updateParam(model);
            LuaAPI.lua_pushboolean(L, updated);
            return 1;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _m_startMotionPrio(IntPtr L)
    {
        try
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            live2d.framework.L2DMotionManager self = (live2d.framework.L2DMotionManager)translator.FastGetCSObj(L, 1);
            // Slot 2 is the motion and slot 3 the priority, so mgr:startMotionPrio(motion, 2)
            // passes motion and 2. The int the manager returns is pushed as the single result.
            live2d.AMotion motion = (live2d.AMotion)translator.GetObject(L, 2, typeof(live2d.AMotion));
            int priority = LuaAPI.xlua_tointeger(L, 3);
            int result = self.startMotionPrio(motion, priority);
            LuaAPI.xlua_pushinteger(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaAPI.luaL_error(L, "c# exception:" + e);
        }
    }
}
