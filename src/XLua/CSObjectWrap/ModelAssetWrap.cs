/*
 * Binds ModelAsset to Lua with a two-argument constructor and two instance methods, GetMainAsset
 * and Unload. The constructor checks argument types before it builds anything, while the methods
 * call straight into the object found at stack slot 1. The class has no static members, so its
 * class table carries only the creator. C# exceptions are returned to Lua as Lua errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class ModelAssetWrap 
    {
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(ModelAsset);
			// Two instance methods are registered, and there are no getters or setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMainAsset", _m_GetMainAsset);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Unload", _m_Unload);
			
			
			
			
			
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
				// This matches only a call with exactly two arguments after the class: slot 2 must
				// be assignable to AssetManager, and slot 3 must be nil or a string. For example,
				// ModelAsset(mgr, 5) fails the check because 5 is a number, and falls through to
				// the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<AssetManager>(L, 2) && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING))
				{
					AssetManager _mgr = (AssetManager)translator.GetObject(L, 2, typeof(AssetManager));
					// A nil path reaches the constructor as null.
					string _path = LuaAPI.lua_tostring(L, 3);
					
					ModelAsset __cl_gen_ret = new ModelAsset(_mgr, _path);
					translator.Push(L, __cl_gen_ret);
				    
					return 1;
				}
				
			}
			catch(Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to ModelAsset constructor!");
            
        }
        
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMainAsset(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ModelAsset __cl_gen_to_be_invoked = (ModelAsset)translator.FastGetCSObj(L, 1);
                
                
                {
                    
                        UnityEngine.Object __cl_gen_ret = __cl_gen_to_be_invoked.GetMainAsset(  );
                        // The returned UnityEngine.Object is pushed through the translator as a
                        // single result.
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Unload(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ModelAsset __cl_gen_to_be_invoked = (ModelAsset)translator.FastGetCSObj(L, 1);
                
                
                {
                    // Unload returns nothing, so 0 results are reported.
                    __cl_gen_to_be_invoked.Unload(  );
                    
                    
                    
                    return 0;
                }
                
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        
        
        
        
        
        
		
		
		
		
    }
}
