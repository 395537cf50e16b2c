/*
 * Exposes the static HttpHelper.Get and HttpHelper.Post methods, plus a no-argument constructor,
 * to Lua scripts through xLua. __Register builds the type's metatables and attaches the two static
 * entry points, with __CreateInstance as the constructor. Each entry point reads how many values
 * are on the Lua stack, picks the overload with that many parameters, checks each argument's Lua
 * type, converts the arguments to C# values and calls HttpHelper. Any C# exception, and any call
 * whose count or types match no overload, is turned into a Lua error.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class HttpHelperWrap
    {
        public static void __Register(RealStatePtr L)
        {
            // The translator tied to this Lua state converts Lua values to C# objects and back,
            // and every callback below looks it up the same way.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(HttpHelper);
            // The four zero counts mean no instance methods, getters, setters or metamethods are
            // registered, so HttpHelper objects created from Lua expose no members here.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // The class table gets __CreateInstance as its constructor. The Get and Post names
            // registered next are static functions that Lua code calls with dot syntax.
            Utils.BeginClassRegister(type, L, __CreateInstance, 3, 0, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Get", _m_Get_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Post", _m_Post_xlua_st_);


            // Ending the class registration finishes the class table that was opened above, so
            // both RegisterFunc calls must come before it.
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a call with exactly one value on the stack builds an object. Any other
                // count skips this block and reaches the "invalid arguments" error.
                if (LuaAPI.lua_gettop(L) == 1)
                {

                    HttpHelper gen_ret = new HttpHelper();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                // luaL_error raises a Lua error carrying the exception text, so the Lua caller
                // sees the C# failure instead of the host crashing. The return only satisfies the
                // callback signature.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to HttpHelper constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Get_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Overloads are chosen purely by argument count. Types are checked only inside the
                // matching count's block, so a right count with a wrong type falls through every
                // block to the final error.
                int gen_param_count = LuaAPI.lua_gettop(L);


                // Five arguments are url, port, timeout, a success callback and an error callback,
                // in that order.
                if (gen_param_count == 5)
                {
                    // A nil url is accepted as well as a string, so the url passed on can be null.
                    // If Get is called with colon syntax, the class table sits at index 1, this
                    // test fails, and the call ends in the argument error.
                    if (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNIL)
                    {
                        // Port and timeout must be Lua numbers. Assignable checks that each
                        // callback slot can be converted to Action<int, string> before GetDelegate
                        // is asked for it.
                        if(LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && translator.Assignable<System.Action<int, string>>(L, 4) && translator.Assignable<System.Action<int, string>>(L, 5))
                        {
                            string _url = LuaAPI.lua_tostring(L, 1);
                            // xlua_tointeger narrows the Lua number to a C# int for the port.
                            int _port = LuaAPI.xlua_tointeger(L, 2);
                            int _timeOut = LuaAPI.xlua_tointeger(L, 3);
                            System.Action<int, string> _callback = translator.GetDelegate<System.Action<int, string>>(L, 4);
                            System.Action<int, string> _errorCallback = translator.GetDelegate<System.Action<int, string>>(L, 5);
                            
                            HttpHelper.Get( _url, _port, _timeOut, _callback, _errorCallback );
                            
                            // Returning 0 tells Lua no results were pushed, because Get returns
                            // nothing to the script.
                            return 0;
                        }
                    }
                }

                // Example: Get(url, 80, 5000, onDone) has four arguments, so it lands here. onDone
                // becomes the success callback and the error callback is passed as null.
                if (gen_param_count == 4)
                {
                    if (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNIL)
                    {
                        if(LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && translator.Assignable<System.Action<int, string>>(L, 4))
                        {
                            string _url = LuaAPI.lua_tostring(L, 1);
                            int _port = LuaAPI.xlua_tointeger(L, 2);
                            int _timeOut = LuaAPI.xlua_tointeger(L, 3);
                            System.Action<int, string> _callback = translator.GetDelegate<System.Action<int, string>>(L, 4);
                            
                            // Null is passed explicitly for the error callback when the script
                            // supplies only one callback.
                            HttpHelper.Get( _url, _port, _timeOut, _callback, null );
                            
                            return 0;
                        }
                    }
                }

                // With three or two arguments, the omitted trailing parameters are left to
                // HttpHelper.Get's own parameter defaults.
                if (gen_param_count == 3)
                {
                    if (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNIL)
                    {
                        if(LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                        {
                            string _url = LuaAPI.lua_tostring(L, 1);
                            int _port = LuaAPI.xlua_tointeger(L, 2);
                            int _timeOut = LuaAPI.xlua_tointeger(L, 3);
                            
                            HttpHelper.Get( _url, _port, _timeOut );
                            
                            return 0;
                        }
                    }
                }
                
                if (gen_param_count == 2)
                {
                    if (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNIL)
                    {
                        if(LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                        {
                            string _url = LuaAPI.lua_tostring(L, 1);
                            int _port = LuaAPI.xlua_tointeger(L, 2);
                            
                            HttpHelper.Get( _url, _port );
                            
                            return 0;
                        }
                    }
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The script reaches this error if no count-and-type block matched, for example with
            // zero, one or six arguments, or a non-number port.
            return LuaAPI.luaL_error(L, "invalid arguments to HttpHelper.Get!");
        }
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Post_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Post takes the same leading url, port and timeout as Get, followed by an
                // optional string body and then the callbacks. This shifts each callback one stack
                // slot later than in Get.
                int gen_param_count = LuaAPI.lua_gettop(L);
                


                // Six arguments are url, port, timeout, content, success callback and error
                // callback.
                if (gen_param_count == 6)
                {
                    if (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNIL)
                    {
                        // As with the url, the content at index 4 may be nil, which lua_tostring
                        // turns into a null body.
                        if(LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNIL) && translator.Assignable<System.Action<int, string>>(L, 5) && translator.Assignable<System.Action<int, string>>(L, 6))
                        {
                            string _url = LuaAPI.lua_tostring(L, 1);
                            int _port = LuaAPI.xlua_tointeger(L, 2);
                            int _timeOut = LuaAPI.xlua_tointeger(L, 3);
                            string _content = LuaAPI.lua_tostring(L, 4);
                            System.Action<int, string> _callback = translator.GetDelegate<System.Action<int, string>>(L, 5);
                            System.Action<int, string> _errorCallback = translator.GetDelegate<System.Action<int, string>>(L, 6);
                            
                            HttpHelper.Post( _url, _port, _timeOut, _content, _callback, _errorCallback );
                            
                            return 0;
                        }
                    }
                }
                

                // Example: Post(url, 80, 5000, body, onDone) has five arguments, so onDone comes
                // from index 5 and the error callback is passed as null.
                if (gen_param_count == 5)
                {
                    if (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNIL)
                    {
                        if(LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNIL) && translator.Assignable<System.Action<int, string>>(L, 5))
                        {
                            string _url = LuaAPI.lua_tostring(L, 1);
                            int _port = LuaAPI.xlua_tointeger(L, 2);
                            int _timeOut = LuaAPI.xlua_tointeger(L, 3);
                            string _content = LuaAPI.lua_tostring(L, 4);
                            System.Action<int, string> _callback = translator.GetDelegate<System.Action<int, string>>(L, 5);
                            
                            HttpHelper.Post( _url, _port, _timeOut, _content, _callback, null );
                            
                            return 0;
                        }
                    }
                }

                // Four arguments carry a body but no callbacks, so HttpHelper.Post's parameter
                // defaults supply them.
                if (gen_param_count == 4)
                {
                    if (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNIL)
                    {
                        if(LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNIL))
                        {
                            string _url = LuaAPI.lua_tostring(L, 1);
                            int _port = LuaAPI.xlua_tointeger(L, 2);
                            int _timeOut = LuaAPI.xlua_tointeger(L, 3);
                            string _content = LuaAPI.lua_tostring(L, 4);
                            
                            HttpHelper.Post( _url, _port, _timeOut, _content );
                            
                            return 0;
                        }
                    }
                }

                // Three arguments carry no body, so content and both callbacks are left to Post's
                // defaults.
                if (gen_param_count == 3)
                {
                    if (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNIL)
                    {
                        if(LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                        {
                            string _url = LuaAPI.lua_tostring(L, 1);
                            int _port = LuaAPI.xlua_tointeger(L, 2);
                            int _timeOut = LuaAPI.xlua_tointeger(L, 3);
                            
                            HttpHelper.Post( _url, _port, _timeOut );
                            
                            return 0;
                        }
                    }
                }
                
                // Two arguments are the smallest accepted form, url and port only. Anything
                // shorter reaches the argument error below.
                if (gen_param_count == 2)
                {
                    if (LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNIL)
                    {
                        if(LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                        {
                            string _url = LuaAPI.lua_tostring(L, 1);
                            int _port = LuaAPI.xlua_tointeger(L, 2);
                            HttpHelper.Post( _url, _port );
                            return 0;
                        }
                    }
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Raised if no overload block returned, with the same fall-through rule as Get.
            return LuaAPI.luaL_error(L, "invalid arguments to HttpHelper.Post!");
        }
    }
}
