/*
 * Binds MouseAgent to Lua with a no-argument constructor and one instance method, Init. Init hands
 * the agent three Lua functions as C# callbacks, each of which takes a GameObject. __Register puts
 * Init in the instance table and leaves the class table with only the creator. C# exceptions come
 * back to Lua as Lua errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class MouseAgentWrap 
    {
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MouseAgent);
			// One method and no getters or setters are registered, so Lua sees only Init on an
			// instance.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null,
			    null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Only a bare call with no arguments builds an agent; any other call is rejected
				// with the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					MouseAgent __cl_gen_ret = new MouseAgent();
					translator.Push(L, __cl_gen_ret);
				    
					return 1;
				}
				
			}
			catch(Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to MouseAgent constructor!");
            
        }
        
		
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 must be the MouseAgent Init was called on, so Lua calls it with colon
			    // syntax.
			    MouseAgent __cl_gen_to_be_invoked = (MouseAgent)translator.FastGetCSObj(L, 1);
                
                    // Slots 2 to 4 become Action<GameObject> delegates for the down, auto and up
                    // handlers, in that order.
                    System.Action<UnityEngine.GameObject> _downAction = translator.GetDelegate<System.Action<UnityEngine.GameObject>>(L, 2);
                    System.Action<UnityEngine.GameObject> _autoAction = translator.GetDelegate<System.Action<UnityEngine.GameObject>>(L, 3);
                    System.Action<UnityEngine.GameObject> _upAction = translator.GetDelegate<System.Action<UnityEngine.GameObject>>(L, 4);
                    __cl_gen_to_be_invoked.Init( _downAction, _autoAction, _upAction );
                    
                    
                    
                    // Init returns nothing, so 0 results are pushed.
                    return 0;
                
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        
        
        
        
        
        
        
		
		
		
		
    }
}
