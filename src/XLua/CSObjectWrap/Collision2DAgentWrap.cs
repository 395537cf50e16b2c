/*
 * Exposes Collision2DAgent to Lua through xLua. __Register must run against a Lua state first: it
 * attaches Init to the instance metatable and installs __CreateInstance as the constructor for the
 * class table. Lua then calls those two callbacks with raw stack indices. Each callback looks up
 * the ObjectTranslator for the same state and converts stack values to C# objects or delegates.
 * Any C# exception is turned into a Lua error instead of crossing the native boundary.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class Collision2DAgentWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			// The translator is bound to this particular Lua state, so it is looked up from L
			// rather than shared across states.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Collision2DAgent);
			// The counts reserve table space for what follows: one method slot, matching the
			// single RegisterFunc call, and no metamethods, getters or setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			
			
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Constructor calls from Lua are routed to __CreateInstance; the class side registers
            // no static fields or methods.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }
		
		
        
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Only a call with no extra arguments is accepted, so the stack holds exactly one
				// value; passing any argument falls through to the "invalid arguments" error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					Collision2DAgent __cl_gen_ret = new Collision2DAgent();
					translator.Push(L, __cl_gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception e) {
				// The full exception text, including its stack trace, is appended so the Lua side
				// can see why the C# call failed.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to Collision2DAgent constructor!");
            
        }
        
		
        
		
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
			try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Slot 1 holds the receiver from a colon call (agent:Init(...)); the remaining
                // slots are the callbacks.
                Collision2DAgent gen_to_be_invoked = (Collision2DAgent)translator.FastGetCSObj(L, 1);
            
                // The stack top counts the receiver, so a Lua call with one callback gives a count
                // of 2.
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // Each argument is checked with Assignable before any delegate is built, so a
                // wrong type skips this branch instead of throwing during conversion.
                if(__gen_param_count == 4
                    && (translator.Assignable<System.Action<UnityEngine.GameObject, UnityEngine.Collision2D>>(L, 2))
                    && (translator.Assignable<System.Action<UnityEngine.GameObject, UnityEngine.Collision2D>>(L, 3))
                    && (translator.Assignable<System.Action<UnityEngine.GameObject, UnityEngine.Collision2D>>(L, 4)))
                {
                    System.Action<UnityEngine.GameObject, UnityEngine.Collision2D> _brief = translator.GetDelegate<System.Action<UnityEngine.GameObject, UnityEngine.Collision2D>>(L, 2);
                    System.Action<UnityEngine.GameObject, UnityEngine.Collision2D> _click = translator.GetDelegate<System.Action<UnityEngine.GameObject, UnityEngine.Collision2D>>(L, 3);
                    System.Action<UnityEngine.GameObject, UnityEngine.Collision2D> _release = translator.GetDelegate<System.Action<UnityEngine.GameObject, UnityEngine.Collision2D>>(L, 4);
                    
                    gen_to_be_invoked.Init( _brief, _click, _release );
                    
                    
                    
                    return 0;
                }
                // Omitted trailing callbacks become null, so agent:Init(a, b) calls Init(a, b,
                // null).
                if(__gen_param_count == 3
                    && (translator.Assignable<System.Action<UnityEngine.GameObject, UnityEngine.Collision2D>>(L, 2))
                    && (translator.Assignable<System.Action<UnityEngine.GameObject, UnityEngine.Collision2D>>(L, 3)))
                {
                    System.Action<UnityEngine.GameObject, UnityEngine.Collision2D> _brief = translator.GetDelegate<System.Action<UnityEngine.GameObject, UnityEngine.Collision2D>>(L, 2);
                    System.Action<UnityEngine.GameObject, UnityEngine.Collision2D> _click = translator.GetDelegate<System.Action<UnityEngine.GameObject, UnityEngine.Collision2D>>(L, 3);
                    
                    gen_to_be_invoked.Init( _brief, _click, null );
                    
                    
                    
                    return 0;
                }
                // Example: agent:Init(f) gives a count of 2, and Init(f, null, null) runs;
                // returning 0 pushes no results back to Lua.
                if(__gen_param_count == 2
                    && (translator.Assignable<System.Action<UnityEngine.GameObject, UnityEngine.Collision2D>>(L, 2)))
                {
                    System.Action<UnityEngine.GameObject, UnityEngine.Collision2D> _brief = translator.GetDelegate<System.Action<UnityEngine.GameObject, UnityEngine.Collision2D>>(L, 2);
                    
                    gen_to_be_invoked.Init( _brief, null, null );
                    
                    
                    
                    return 0;
                }
                // With no callbacks at all, Init still runs and receives three nulls.
                if(__gen_param_count == 1)
                {
                    gen_to_be_invoked.Init( null, null, null );
                    
                    
                    
                    return 0;
                }
                
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // This error is reached when there are more than three callbacks, or when any callback
            // fails its Assignable check.
            return LuaAPI.luaL_error(L, "invalid arguments to Collision2DAgent.Init!");
        }
		
		
		
		
		
    }
}
