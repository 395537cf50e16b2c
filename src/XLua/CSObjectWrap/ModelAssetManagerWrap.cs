/*
 * Gives Lua the static Singleton of ModelAssetManager and a way to build a new instance with no
 * arguments; no instance methods or fields are exposed. __Register sets up empty instance tables
 * and a class table with one static getter. C# exceptions surface as Lua errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class ModelAssetManagerWrap 
    {
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(ModelAssetManager);
			// With all counts at zero, the instance tables stay empty, so an instance pushed to
			// Lua exposes no members through this wrapper.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null,
			    null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Singleton", _g_get_Singleton);
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// An object is built only when the call has no arguments beyond the class itself.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					ModelAssetManager __cl_gen_ret = new ModelAssetManager();
					translator.Push(L, __cl_gen_ret);
				    
					return 1;
				}
				
			}
			catch(Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to ModelAssetManager constructor!");
            
        }
        
		
        
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Singleton(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Static getter: nothing is read from the stack, and exactly one value is pushed.
			    translator.Push(L, ModelAssetManager.Singleton);
			} catch(Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            return 1;
        }
        
        
        
		
		
		
		
    }
}
