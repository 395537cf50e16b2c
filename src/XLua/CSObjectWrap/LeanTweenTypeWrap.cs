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
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class LeanTweenTypeWrap 	{
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(LeanTweenType), L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(typeof(LeanTweenType), L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(typeof(LeanTweenType), L, null, 40, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "notUsed", LeanTweenType.notUsed);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "linear", LeanTweenType.linear);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutQuad", LeanTweenType.easeOutQuad);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInQuad", LeanTweenType.easeInQuad);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutQuad", LeanTweenType.easeInOutQuad);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInCubic", LeanTweenType.easeInCubic);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutCubic", LeanTweenType.easeOutCubic);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutCubic", LeanTweenType.easeInOutCubic);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInQuart", LeanTweenType.easeInQuart);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutQuart", LeanTweenType.easeOutQuart);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutQuart", LeanTweenType.easeInOutQuart);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInQuint", LeanTweenType.easeInQuint);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutQuint", LeanTweenType.easeOutQuint);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutQuint", LeanTweenType.easeInOutQuint);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInSine", LeanTweenType.easeInSine);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutSine", LeanTweenType.easeOutSine);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutSine", LeanTweenType.easeInOutSine);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInExpo", LeanTweenType.easeInExpo);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutExpo", LeanTweenType.easeOutExpo);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutExpo", LeanTweenType.easeInOutExpo);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInCirc", LeanTweenType.easeInCirc);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutCirc", LeanTweenType.easeOutCirc);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutCirc", LeanTweenType.easeInOutCirc);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInBounce", LeanTweenType.easeInBounce);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutBounce", LeanTweenType.easeOutBounce);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutBounce", LeanTweenType.easeInOutBounce);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInBack", LeanTweenType.easeInBack);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutBack", LeanTweenType.easeOutBack);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutBack", LeanTweenType.easeInOutBack);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInElastic", LeanTweenType.easeInElastic);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutElastic", LeanTweenType.easeOutElastic);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutElastic", LeanTweenType.easeInOutElastic);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeSpring", LeanTweenType.easeSpring);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeShake", LeanTweenType.easeShake);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "punch", LeanTweenType.punch);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "once", LeanTweenType.once);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "clamp", LeanTweenType.clamp);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "pingPong", LeanTweenType.pingPong);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "animationCurve", LeanTweenType.animationCurve);
            
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(typeof(LeanTweenType), L, translator);
		}

		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
				translator.PushLeanTweenType(L, (LeanTweenType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				if (LuaAPI.xlua_is_eq_str(L, 1, "notUsed"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.notUsed);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "linear"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.linear);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutQuad"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeOutQuad);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInQuad"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInQuad);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutQuad"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInOutQuad);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInCubic"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInCubic);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutCubic"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeOutCubic);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutCubic"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInOutCubic);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInQuart"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInQuart);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutQuart"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeOutQuart);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutQuart"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInOutQuart);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInQuint"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInQuint);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutQuint"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeOutQuint);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutQuint"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInOutQuint);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInSine"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInSine);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutSine"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeOutSine);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutSine"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInOutSine);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInExpo"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInExpo);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutExpo"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeOutExpo);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutExpo"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInOutExpo);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInCirc"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInCirc);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutCirc"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeOutCirc);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutCirc"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInOutCirc);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInBounce"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInBounce);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutBounce"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeOutBounce);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutBounce"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInOutBounce);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInBack"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInBack);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutBack"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeOutBack);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutBack"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInOutBack);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInElastic"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInElastic);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutElastic"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeOutElastic);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutElastic"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeInOutElastic);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeSpring"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeSpring);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "easeShake"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.easeShake);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "punch"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.punch);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "once"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.once);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "clamp"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.clamp);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "pingPong"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.pingPong);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "animationCurve"))
				{
					translator.PushLeanTweenType(L, LeanTweenType.animationCurve);
				}
				else 
				{
					return LuaAPI.luaL_error(L, "invalid string for LeanTweenType!");
				}

			}
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for LeanTweenType! Expect number or string, got + " + lua_type);
			}
            
			return 1;
        }
	}
}
