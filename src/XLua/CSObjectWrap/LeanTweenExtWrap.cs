#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;
using XLua;
using Map = System.Collections.Generic.Dictionary<object, object>;
using List = System.Collections.Generic.List<object>;


namespace XLua.CSObjectWrap
{
    public class LeanTweenExtWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(LeanTweenExt);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 17, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ValueV3", _m_ValueV3_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Value", _m_Value_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "RepeatCall", _m_RepeatCall_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DelayCall", _m_DelayCall_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "WaitForNextFrameCall", _m_WaitForNextFrameCall_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CancelWaitForNextFrameCall", _m_CancelWaitForNextFrameCall_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "TransPosRotScale", _m_TransPosRotScale_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AlwaysRotateY", _m_AlwaysRotateY_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "YoyoMove", _m_YoyoMove_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "HammerRotate", _m_HammerRotate_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveWithDir", _m_MoveWithDir_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "RotateAroundPoint", _m_RotateAroundPoint_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveToTransform", _m_MoveToTransform_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveWithDirAutoDestoryWhenOutScreen", _m_MoveWithDirAutoDestoryWhenOutScreen_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveWithBezier", _m_MoveWithBezier_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DelayDestory", _m_DelayDestory_xlua_st_);
			
            
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int __CreateInstance(RealStatePtr L)
		{
			return LuaAPI.luaL_error(L, "LeanTweenExt does not have a constructor!");
        }
        
		
        
		
        
        
        
        
		
		
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ValueV3_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 6&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))&& translator.Assignable<System.Action<UnityEngine.Vector3>>(L, 5)&& translator.Assignable<System.Action>(L, 6)) 
                {
                    UnityEngine.Vector3 _from;translator.Get(L, 1, out _from);
                    UnityEngine.Vector3 _to;translator.Get(L, 2, out _to);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    float delay = (float)LuaAPI.lua_tonumber(L, 4);
                    System.Action<UnityEngine.Vector3> _callFunc = translator.GetDelegate<System.Action<UnityEngine.Vector3>>(L, 5);
                    System.Action _doneFunc = translator.GetDelegate<System.Action>(L, 6);
                    
                        int gen_ret = LeanTweenExt.ValueV3( _from, _to, _time, delay, _callFunc, _doneFunc );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))&& translator.Assignable<System.Action<UnityEngine.Vector3>>(L, 5)) 
                {
                    UnityEngine.Vector3 _from;translator.Get(L, 1, out _from);
                    UnityEngine.Vector3 _to;translator.Get(L, 2, out _to);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    float delay = (float)LuaAPI.lua_tonumber(L, 4);
                    System.Action<UnityEngine.Vector3> _callFunc = translator.GetDelegate<System.Action<UnityEngine.Vector3>>(L, 5);
                    
                        int gen_ret = LeanTweenExt.ValueV3( _from, _to, _time, delay, _callFunc );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to LeanTweenExt.ValueV3!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Value_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 6&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))&& translator.Assignable<System.Action<float>>(L, 5)&& translator.Assignable<System.Action>(L, 6)) 
                {
                    float from = (float)LuaAPI.lua_tonumber(L, 1);
                    float to = (float)LuaAPI.lua_tonumber(L, 2);
                    float time = (float)LuaAPI.lua_tonumber(L, 3);
                    float delay = (float)LuaAPI.lua_tonumber(L, 4);
                    System.Action<float> callFunc = translator.GetDelegate<System.Action<float>>(L, 5);
                    System.Action doneFunc = translator.GetDelegate<System.Action>(L, 6);
                    
                        int gen_ret = LeanTweenExt.Value( from, to, time, delay, callFunc, doneFunc );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 5&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))&& translator.Assignable<System.Action<float>>(L, 5)) 
                {
                    float from = (float)LuaAPI.lua_tonumber(L, 1);
                    float to = (float)LuaAPI.lua_tonumber(L, 2);
                    float time = (float)LuaAPI.lua_tonumber(L, 3);
                    float delay = (float)LuaAPI.lua_tonumber(L, 4);
                    System.Action<float> callFunc = translator.GetDelegate<System.Action<float>>(L, 5);
                    
                        int gen_ret = LeanTweenExt.Value( from, to, time, delay, callFunc );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to LeanTweenExt.Value!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RepeatCall_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))&& translator.Assignable<RepeatCallAction>(L, 2)) 
                {
                    float time = (float)LuaAPI.lua_tonumber(L, 1);
                    RepeatCallAction act = translator.GetDelegate<RepeatCallAction>(L, 2);
                    
                        int gen_ret = LeanTweenExt.RepeatCall( time, act );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& translator.Assignable<System.Action>(L, 3)) 
                {
                    float time = (float)LuaAPI.lua_tonumber(L, 1);
                    System.Int32 count = LuaAPI.xlua_tointeger(L, 2);
                    System.Action act = translator.GetDelegate<System.Action>(L, 3);
                    
                        int gen_ret = LeanTweenExt.RepeatCall( time, count, act );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to LeanTweenExt.RepeatCall!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DelayCall_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                {
                    float time = (float)LuaAPI.lua_tonumber(L, 1);
                    System.Action act = translator.GetDelegate<System.Action>(L, 2);
                    
                        int gen_ret = LeanTweenExt.DelayCall( time, act );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WaitForNextFrameCall_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                {
                    System.Action act = translator.GetDelegate<System.Action>(L, 1);
                    
                        long gen_ret = LeanTweenExt.WaitForNextFrameCall( act );
                        LuaAPI.lua_pushint64(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CancelWaitForNextFrameCall_xlua_st_(RealStatePtr L)
        {
            try {
            
            
                {
                    long id = LuaAPI.lua_toint64(L, 1);
                    
                    LeanTweenExt.CancelWaitForNextFrameCall( id );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_TransPosRotScale_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                {
                    UnityEngine.Transform _t1 = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                    UnityEngine.Transform _t2 = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                        int gen_ret = LeanTweenExt.TransPosRotScale( _t1, _t2, _time );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AlwaysRotateY_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                {
                    UnityEngine.GameObject _t = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float time = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        int gen_ret = LeanTweenExt.AlwaysRotateY( _t, time );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_YoyoMove_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                {
                    UnityEngine.GameObject _t1 = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _v1;translator.Get(L, 2, out _v1);
                    float time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                        int gen_ret = LeanTweenExt.YoyoMove( _t1, _v1, time );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HammerRotate_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 7&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5))&& translator.Assignable<System.Action>(L, 6)&& translator.Assignable<System.Action>(L, 7)) 
                {
                    UnityEngine.GameObject gameTarget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float max = (float)LuaAPI.lua_tonumber(L, 2);
                    float min = (float)LuaAPI.lua_tonumber(L, 3);
                    float time = (float)LuaAPI.lua_tonumber(L, 4);
                    float yelpTime = (float)LuaAPI.lua_tonumber(L, 5);
                    System.Action _endFunc = translator.GetDelegate<System.Action>(L, 6);
                    System.Action _frameEndFunc = translator.GetDelegate<System.Action>(L, 7);
                    
                        int gen_ret = LeanTweenExt.HammerRotate( gameTarget, max, min, time, yelpTime, _endFunc, _frameEndFunc );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 6&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5))&& translator.Assignable<System.Action>(L, 6)) 
                {
                    UnityEngine.GameObject gameTarget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float max = (float)LuaAPI.lua_tonumber(L, 2);
                    float min = (float)LuaAPI.lua_tonumber(L, 3);
                    float time = (float)LuaAPI.lua_tonumber(L, 4);
                    float yelpTime = (float)LuaAPI.lua_tonumber(L, 5);
                    System.Action _endFunc = translator.GetDelegate<System.Action>(L, 6);
                    
                        int gen_ret = LeanTweenExt.HammerRotate( gameTarget, max, min, time, yelpTime, _endFunc );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5))) 
                {
                    UnityEngine.GameObject gameTarget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float max = (float)LuaAPI.lua_tonumber(L, 2);
                    float min = (float)LuaAPI.lua_tonumber(L, 3);
                    float time = (float)LuaAPI.lua_tonumber(L, 4);
                    float yelpTime = (float)LuaAPI.lua_tonumber(L, 5);
                    
                        int gen_ret = LeanTweenExt.HammerRotate( gameTarget, max, min, time, yelpTime );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to LeanTweenExt.HammerRotate!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoveWithDir_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                {
                    UnityEngine.GameObject m_gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _vDir;translator.Get(L, 2, out _vDir);
                    float _onceLeanTime = (float)LuaAPI.lua_tonumber(L, 3);
                    float _disTime = (float)LuaAPI.lua_tonumber(L, 4);
                    
                        int gen_ret = LeanTweenExt.MoveWithDir( m_gameObject, _vDir, _onceLeanTime, _disTime );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RotateAroundPoint_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                {
                    UnityEngine.GameObject m_gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _v31;translator.Get(L, 2, out _v31);
                    UnityEngine.Vector3 _v32;translator.Get(L, 3, out _v32);
                    float _dis = (float)LuaAPI.lua_tonumber(L, 4);
                    float time = (float)LuaAPI.lua_tonumber(L, 5);
                    
                        int gen_ret = LeanTweenExt.RotateAroundPoint( m_gameObject, _v31, _v32, _dis, time );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoveToTransform_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                {
                    UnityEngine.GameObject m_gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Transform targetDir = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                        int gen_ret = LeanTweenExt.MoveToTransform( m_gameObject, targetDir, _time );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoveWithDirAutoDestoryWhenOutScreen_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                {
                    UnityEngine.GameObject m_gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Camera camera = (UnityEngine.Camera)translator.GetObject(L, 2, typeof(UnityEngine.Camera));
                    UnityEngine.Vector3 _vDir;translator.Get(L, 3, out _vDir);
                    float _onceLeanTime = (float)LuaAPI.lua_tonumber(L, 4);
                    bool _isInteractive = LuaAPI.lua_toboolean(L, 5);
                    
                        int gen_ret = LeanTweenExt.MoveWithDirAutoDestoryWhenOutScreen( m_gameObject, camera, _vDir, _onceLeanTime, _isInteractive );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoveWithBezier_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))&& translator.Assignable<System.Action>(L, 5)) 
                {
                    UnityEngine.GameObject _gameTarget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 pathPoint;translator.Get(L, 2, out pathPoint);
                    float baseSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    float plusSpeed = (float)LuaAPI.lua_tonumber(L, 4);
                    System.Action _doneFunc = translator.GetDelegate<System.Action>(L, 5);
                    
                        int gen_ret = LeanTweenExt.MoveWithBezier( _gameTarget, pathPoint, baseSpeed, plusSpeed, _doneFunc );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))) 
                {
                    UnityEngine.GameObject _gameTarget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 pathPoint;translator.Get(L, 2, out pathPoint);
                    float baseSpeed = (float)LuaAPI.lua_tonumber(L, 3);
                    float plusSpeed = (float)LuaAPI.lua_tonumber(L, 4);
                    
                        int gen_ret = LeanTweenExt.MoveWithBezier( _gameTarget, pathPoint, baseSpeed, plusSpeed );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to LeanTweenExt.MoveWithBezier!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DelayDestory_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))) 
                {
                    float time = (float)LuaAPI.lua_tonumber(L, 1);
                    UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    bool setInactive = LuaAPI.lua_toboolean(L, 3);
                    
                        int gen_ret = LeanTweenExt.DelayDestory( time, obj, setInactive );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                {
                    float time = (float)LuaAPI.lua_tonumber(L, 1);
                    UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                        int gen_ret = LeanTweenExt.DelayDestory( time, obj );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to LeanTweenExt.DelayDestory!");
        }
        
		
		
        
        
        
        
    }
}
