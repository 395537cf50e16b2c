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
    public class TweenActionWrap 	{
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(TweenAction), L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(typeof(TweenAction), L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(typeof(TweenAction), L, null, 51, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_X", TweenAction.MOVE_X);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_Y", TweenAction.MOVE_Y);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_Z", TweenAction.MOVE_Z);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_LOCAL_X", TweenAction.MOVE_LOCAL_X);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_LOCAL_Y", TweenAction.MOVE_LOCAL_Y);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_LOCAL_Z", TweenAction.MOVE_LOCAL_Z);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_CURVED", TweenAction.MOVE_CURVED);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_CURVED_LOCAL", TweenAction.MOVE_CURVED_LOCAL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_SPLINE", TweenAction.MOVE_SPLINE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_SPLINE_LOCAL", TweenAction.MOVE_SPLINE_LOCAL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SCALE_X", TweenAction.SCALE_X);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SCALE_Y", TweenAction.SCALE_Y);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SCALE_Z", TweenAction.SCALE_Z);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ROTATE_X", TweenAction.ROTATE_X);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ROTATE_Y", TweenAction.ROTATE_Y);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ROTATE_Z", TweenAction.ROTATE_Z);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ROTATE_AROUND", TweenAction.ROTATE_AROUND);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ROTATE_AROUND_LOCAL", TweenAction.ROTATE_AROUND_LOCAL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANVAS_ROTATEAROUND", TweenAction.CANVAS_ROTATEAROUND);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANVAS_ROTATEAROUND_LOCAL", TweenAction.CANVAS_ROTATEAROUND_LOCAL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANVAS_PLAYSPRITE", TweenAction.CANVAS_PLAYSPRITE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ALPHA", TweenAction.ALPHA);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TEXT_ALPHA", TweenAction.TEXT_ALPHA);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANVAS_ALPHA", TweenAction.CANVAS_ALPHA);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANVASGROUP_ALPHA", TweenAction.CANVASGROUP_ALPHA);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ALPHA_VERTEX", TweenAction.ALPHA_VERTEX);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "COLOR", TweenAction.COLOR);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACK_COLOR", TweenAction.CALLBACK_COLOR);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TEXT_COLOR", TweenAction.TEXT_COLOR);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANVAS_COLOR", TweenAction.CANVAS_COLOR);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANVAS_MOVE_X", TweenAction.CANVAS_MOVE_X);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANVAS_MOVE_Y", TweenAction.CANVAS_MOVE_Y);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANVAS_MOVE_Z", TweenAction.CANVAS_MOVE_Z);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACK", TweenAction.CALLBACK);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE", TweenAction.MOVE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_LOCAL", TweenAction.MOVE_LOCAL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_TO_TRANSFORM", TweenAction.MOVE_TO_TRANSFORM);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ROTATE", TweenAction.ROTATE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ROTATE_LOCAL", TweenAction.ROTATE_LOCAL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SCALE", TweenAction.SCALE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "VALUE3", TweenAction.VALUE3);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUI_MOVE", TweenAction.GUI_MOVE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUI_MOVE_MARGIN", TweenAction.GUI_MOVE_MARGIN);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUI_SCALE", TweenAction.GUI_SCALE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUI_ALPHA", TweenAction.GUI_ALPHA);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUI_ROTATE", TweenAction.GUI_ROTATE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DELAYED_SOUND", TweenAction.DELAYED_SOUND);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANVAS_MOVE", TweenAction.CANVAS_MOVE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANVAS_SCALE", TweenAction.CANVAS_SCALE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CANVAS_SIZEDELTA", TweenAction.CANVAS_SIZEDELTA);
            
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(typeof(TweenAction), L, translator);
		}

		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
				translator.PushTweenAction(L, (TweenAction)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_X"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE_X);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_Y"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE_Y);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_Z"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE_Z);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_LOCAL_X"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE_LOCAL_X);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_LOCAL_Y"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE_LOCAL_Y);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_LOCAL_Z"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE_LOCAL_Z);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_CURVED"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE_CURVED);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_CURVED_LOCAL"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE_CURVED_LOCAL);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_SPLINE"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE_SPLINE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_SPLINE_LOCAL"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE_SPLINE_LOCAL);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "SCALE_X"))
				{
					translator.PushTweenAction(L, TweenAction.SCALE_X);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "SCALE_Y"))
				{
					translator.PushTweenAction(L, TweenAction.SCALE_Y);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "SCALE_Z"))
				{
					translator.PushTweenAction(L, TweenAction.SCALE_Z);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ROTATE_X"))
				{
					translator.PushTweenAction(L, TweenAction.ROTATE_X);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ROTATE_Y"))
				{
					translator.PushTweenAction(L, TweenAction.ROTATE_Y);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ROTATE_Z"))
				{
					translator.PushTweenAction(L, TweenAction.ROTATE_Z);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ROTATE_AROUND"))
				{
					translator.PushTweenAction(L, TweenAction.ROTATE_AROUND);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ROTATE_AROUND_LOCAL"))
				{
					translator.PushTweenAction(L, TweenAction.ROTATE_AROUND_LOCAL);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CANVAS_ROTATEAROUND"))
				{
					translator.PushTweenAction(L, TweenAction.CANVAS_ROTATEAROUND);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CANVAS_ROTATEAROUND_LOCAL"))
				{
					translator.PushTweenAction(L, TweenAction.CANVAS_ROTATEAROUND_LOCAL);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CANVAS_PLAYSPRITE"))
				{
					translator.PushTweenAction(L, TweenAction.CANVAS_PLAYSPRITE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ALPHA"))
				{
					translator.PushTweenAction(L, TweenAction.ALPHA);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "TEXT_ALPHA"))
				{
					translator.PushTweenAction(L, TweenAction.TEXT_ALPHA);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CANVAS_ALPHA"))
				{
					translator.PushTweenAction(L, TweenAction.CANVAS_ALPHA);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CANVASGROUP_ALPHA"))
				{
					translator.PushTweenAction(L, TweenAction.CANVASGROUP_ALPHA);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ALPHA_VERTEX"))
				{
					translator.PushTweenAction(L, TweenAction.ALPHA_VERTEX);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "COLOR"))
				{
					translator.PushTweenAction(L, TweenAction.COLOR);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CALLBACK_COLOR"))
				{
					translator.PushTweenAction(L, TweenAction.CALLBACK_COLOR);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "TEXT_COLOR"))
				{
					translator.PushTweenAction(L, TweenAction.TEXT_COLOR);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CANVAS_COLOR"))
				{
					translator.PushTweenAction(L, TweenAction.CANVAS_COLOR);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CANVAS_MOVE_X"))
				{
					translator.PushTweenAction(L, TweenAction.CANVAS_MOVE_X);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CANVAS_MOVE_Y"))
				{
					translator.PushTweenAction(L, TweenAction.CANVAS_MOVE_Y);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CANVAS_MOVE_Z"))
				{
					translator.PushTweenAction(L, TweenAction.CANVAS_MOVE_Z);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CALLBACK"))
				{
					translator.PushTweenAction(L, TweenAction.CALLBACK);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_LOCAL"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE_LOCAL);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_TO_TRANSFORM"))
				{
					translator.PushTweenAction(L, TweenAction.MOVE_TO_TRANSFORM);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ROTATE"))
				{
					translator.PushTweenAction(L, TweenAction.ROTATE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ROTATE_LOCAL"))
				{
					translator.PushTweenAction(L, TweenAction.ROTATE_LOCAL);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "SCALE"))
				{
					translator.PushTweenAction(L, TweenAction.SCALE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "VALUE3"))
				{
					translator.PushTweenAction(L, TweenAction.VALUE3);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "GUI_MOVE"))
				{
					translator.PushTweenAction(L, TweenAction.GUI_MOVE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "GUI_MOVE_MARGIN"))
				{
					translator.PushTweenAction(L, TweenAction.GUI_MOVE_MARGIN);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "GUI_SCALE"))
				{
					translator.PushTweenAction(L, TweenAction.GUI_SCALE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "GUI_ALPHA"))
				{
					translator.PushTweenAction(L, TweenAction.GUI_ALPHA);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "GUI_ROTATE"))
				{
					translator.PushTweenAction(L, TweenAction.GUI_ROTATE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "DELAYED_SOUND"))
				{
					translator.PushTweenAction(L, TweenAction.DELAYED_SOUND);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CANVAS_MOVE"))
				{
					translator.PushTweenAction(L, TweenAction.CANVAS_MOVE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CANVAS_SCALE"))
				{
					translator.PushTweenAction(L, TweenAction.CANVAS_SCALE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CANVAS_SIZEDELTA"))
				{
					translator.PushTweenAction(L, TweenAction.CANVAS_SIZEDELTA);
				}
				else 
				{
					return LuaAPI.luaL_error(L, "invalid string for TweenAction!");
				}

			}
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for TweenAction! Expect number or string, got + " + lua_type);
			}
            
			return 1;
        }
	}
}
