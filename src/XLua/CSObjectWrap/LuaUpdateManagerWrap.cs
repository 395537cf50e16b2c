/*
 * Binds LuaUpdateManager to Lua with one instance method, a static Singleton getter and a
 * no-argument constructor. __Register sets up the instance and class tables for one Lua state.
 * InitLua then hands three Lua functions to the manager as parameterless C# delegates. Exceptions
 * thrown on the C# side come back to Lua as Lua errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class LuaUpdateManagerWrap 
    {
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(LuaUpdateManager);
			// Only InitLua is registered on instances; with 0 getters and setters, Lua cannot read
			// or write the object's fields through this wrapper.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitLua", _m_InitLua);
			
			
			
			
			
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
				// A stack height of 1 means only the called class is on the stack, so the
				// constructor runs with no arguments. Any extra argument produces the
				// invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					LuaUpdateManager __cl_gen_ret = new LuaUpdateManager();
					translator.Push(L, __cl_gen_ret);
				    
					return 1;
				}
				
			}
			catch(Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to LuaUpdateManager constructor!");
            
        }
        
		
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitLua(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // The target comes from slot 1, so Lua must call InitLua with colon syntax.
			    LuaUpdateManager __cl_gen_to_be_invoked = (LuaUpdateManager)translator.FastGetCSObj(L, 1);
                
                    // Slots 2, 3 and 4 map in order to the update, late-update and fixed-update
                    // handlers. Passing them in a different order in Lua changes which handler
                    // each function becomes.
                    System.Action _updateHandle = translator.GetDelegate<System.Action>(L, 2);
                    System.Action _lateUpdateHandle = translator.GetDelegate<System.Action>(L, 3);
                    System.Action _fixedUpdateHandle = translator.GetDelegate<System.Action>(L, 4);
                    __cl_gen_to_be_invoked.InitLua( _updateHandle, _lateUpdateHandle, _fixedUpdateHandle );
                    
                    
                    
                    return 0;
                
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Singleton(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Singleton is read again on every access, so Lua sees whatever the static field
			    // holds at that moment.
			    translator.Push(L, LuaUpdateManager.Singleton);
			} catch(Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            return 1;
        }
        
        
        
		
		
		
		
    }
}
