/*
 * Binds CollisionAgent to Lua through xLua, using the 3D Collision type in every callback
 * signature. __Register sets up the instance method Init and the constructor __CreateInstance for
 * a given Lua state. Both callbacks resolve that state's ObjectTranslator and read their arguments
 * from the Lua stack by index. Any exception is reported back as a Lua error carrying the C#
 * exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class CollisionAgentWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			// Every registration step below uses this translator, which belongs to the state L.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(CollisionAgent);
			// One method slot is reserved here, for the Init registration that follows; no
			// metamethods, getters or setters are set up.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			
			
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // __CreateInstance becomes the constructor function called when Lua invokes the class
            // table.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }
		
		
        
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// The stack must hold exactly one value, meaning Lua passed no constructor
				// arguments; on success, a return of 1 tells Lua one value was pushed.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					CollisionAgent __cl_gen_ret = new CollisionAgent();
					translator.Push(L, __cl_gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception e) {
				// Throwing across the native callback is avoided by converting the exception into
				// a Lua error here.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to CollisionAgent constructor!");
            
        }
        
		
        
		
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
			try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The receiver is read from slot 1, and callbacks from slots 2 to 4.
                CollisionAgent gen_to_be_invoked = (CollisionAgent)translator.FastGetCSObj(L, 1);
            
                // This count includes the receiver, so three callbacks give a count of 4.
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // Conversion to Action<GameObject, Collision> is only attempted after all three
                // slots pass Assignable, so type mismatches fall through to the error path.
                if(__gen_param_count == 4
                    && (translator.Assignable<System.Action<UnityEngine.GameObject, UnityEngine.Collision>>(L, 2))
                    && (translator.Assignable<System.Action<UnityEngine.GameObject, UnityEngine.Collision>>(L, 3))
                    && (translator.Assignable<System.Action<UnityEngine.GameObject, UnityEngine.Collision>>(L, 4)))
                {
                    System.Action<UnityEngine.GameObject, UnityEngine.Collision> _brief = translator.GetDelegate<System.Action<UnityEngine.GameObject, UnityEngine.Collision>>(L, 2);
                    System.Action<UnityEngine.GameObject, UnityEngine.Collision> _click = translator.GetDelegate<System.Action<UnityEngine.GameObject, UnityEngine.Collision>>(L, 3);
                    System.Action<UnityEngine.GameObject, UnityEngine.Collision> _release = translator.GetDelegate<System.Action<UnityEngine.GameObject, UnityEngine.Collision>>(L, 4);
                    
                    gen_to_be_invoked.Init( _brief, _click, _release );
                    
                    
                    
                    return 0;
                }
                // Two callbacks are passed on with the third set to null.
                if(__gen_param_count == 3
                    && (translator.Assignable<System.Action<UnityEngine.GameObject, UnityEngine.Collision>>(L, 2))
                    && (translator.Assignable<System.Action<UnityEngine.GameObject, UnityEngine.Collision>>(L, 3)))
                {
                    System.Action<UnityEngine.GameObject, UnityEngine.Collision> _brief = translator.GetDelegate<System.Action<UnityEngine.GameObject, UnityEngine.Collision>>(L, 2);
                    System.Action<UnityEngine.GameObject, UnityEngine.Collision> _click = translator.GetDelegate<System.Action<UnityEngine.GameObject, UnityEngine.Collision>>(L, 3);
                    
                    gen_to_be_invoked.Init( _brief, _click, null );
                    
                    
                    
                    return 0;
                }
                // Example: agent:Init(g) gives a count of 2, so Init(g, null, null) runs.
                if(__gen_param_count == 2
                    && (translator.Assignable<System.Action<UnityEngine.GameObject, UnityEngine.Collision>>(L, 2)))
                {
                    System.Action<UnityEngine.GameObject, UnityEngine.Collision> _brief = translator.GetDelegate<System.Action<UnityEngine.GameObject, UnityEngine.Collision>>(L, 2);
                    
                    gen_to_be_invoked.Init( _brief, null, null );
                    
                    
                    
                    return 0;
                }
                // A bare agent:Init() still calls Init, with every callback null.
                if(__gen_param_count == 1)
                {
                    gen_to_be_invoked.Init( null, null, null );
                    
                    
                    
                    return 0;
                }
                
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // A bad argument count or a non-callable argument both end here with a Lua error.
            return LuaAPI.luaL_error(L, "invalid arguments to CollisionAgent.Init!");
        }
		
		
		
		
		
    }
}
