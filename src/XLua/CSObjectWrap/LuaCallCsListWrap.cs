/*
 * Exposes the two static type lists of LuaCallCsList to Lua as class-level properties that scripts
 * can both read and replace. __Register leaves the instance tables empty and fills the class table
 * with a getter and a setter for each list. The creator always raises an error, so Lua can use the
 * class only through these static properties. Every callback looks up the ObjectTranslator for the
 * calling Lua state and turns any C# exception into a Lua error.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class LuaCallCsListWrap 
    {
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(LuaCallCsList);
			// All four counts are zero, so an instance exposes no metamethods, methods, getters or
			// setters; everything lives on the class table.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null,
			    null, null);

		    // Passing __CreateInstance as the creator makes a call to the class from Lua raise an
		    // error instead of building an object.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 2, 2);
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "LuaCallCSharp", _g_get_LuaCallCSharp);
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "CSharpCallLua", _g_get_CSharpCallLua);
			
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "LuaCallCSharp", _s_set_LuaCallCSharp);
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "CSharpCallLua", _s_set_CSharpCallLua);
            
			Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
			return LuaAPI.luaL_error(L, "LuaCallCsList does not have a constructor!");
        }
        
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_LuaCallCSharp(IntPtr L)
        {
			try {
			    ObjectTranslatorPool.Instance.Find(L).Push(L, LuaCallCsList.LuaCallCSharp);
			} catch(Exception e) {
				// luaL_error raises the exception text as a Lua error, so the script sees an
				// ordinary error rather than an unhandled C# exception.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			// Returns 1 because exactly one value, the list, was pushed.
			return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CSharpCallLua(IntPtr L)
        {
			try {
			    ObjectTranslatorPool.Instance.Find(L).Push(L, LuaCallCsList.CSharpCallLua);
			} catch(Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_LuaCallCSharp(IntPtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Static setter: no self argument is on the stack, so the new value is read from
                // slot 1. The whole list is replaced, not merged.
                LuaCallCsList.LuaCallCSharp = (System.Collections.Generic.List<System.Type>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<System.Type>));
			} catch(Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CSharpCallLua(IntPtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaCallCsList.CSharpCallLua = (System.Collections.Generic.List<System.Type>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<System.Type>));
			} catch(Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
        }
        
		
		
		
		
    }
}
