/*
 * Binds LuaSocketManager to Lua so scripts can call its socket methods, read and write its three
 * fields, reach its static Singleton and build one with no arguments. __Register fills the
 * instance and class tables once for a Lua state, and each callback then runs when Lua touches the
 * matching name. Instance callbacks take the target object from stack slot 1, so calls use colon
 * syntax, and they read further arguments from slot 2 onward. Each callback returns the number of
 * values it pushed, and any C# exception is raised back to Lua as a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class LuaSocketManagerWrap 
    {
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(LuaSocketManager);
			// The counts size the instance tables: 0 metamethods, 5 methods, 3 getters and 3
			// setters, which matches the registrations below.
			Utils.BeginObjectRegister(type, L, translator, 0, 5, 3, 3);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsConnected", _m_IsConnected);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitLua", _m_InitLua);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Connect", _m_Connect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Send", _m_Send);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Close", _m_Close);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "socketId", _g_get_socketId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "socket", _g_get_socket);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "msgQueue", _g_get_msgQueue);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "socketId", _s_set_socketId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "socket", _s_set_socket);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "msgQueue", _s_set_msgQueue);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null,
			    null, null);

		    // The class table holds the creator, one static getter (Singleton) and no static
		    // setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Singleton", _g_get_Singleton);
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Slot 1 holds the class table being called, so a stack height of 1 means Lua
				// passed no constructor arguments. Any other call falls through to the
				// invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					LuaSocketManager __cl_gen_ret = new LuaSocketManager();
					// The new object is pushed as a C# reference, and the return of 1 tells Lua
					// that one result is on the stack.
					translator.Push(L, __cl_gen_ret);
				    
					return 1;
				}
				
			}
			catch(Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to LuaSocketManager constructor!");
            
        }
        
		
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsConnected(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 must be the LuaSocketManager the method was called on. If it is anything
			    // else, the cast or the call throws, and the catch reports that as a Lua error.
			    LuaSocketManager __cl_gen_to_be_invoked = (LuaSocketManager)translator.FastGetCSObj(L, 1);
                
                
                {
                    
                        bool __cl_gen_ret = __cl_gen_to_be_invoked.IsConnected(  );
                        // The bool is pushed as a native Lua boolean, not as a wrapped object.
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitLua(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaSocketManager __cl_gen_to_be_invoked = (LuaSocketManager)translator.FastGetCSObj(L, 1);
                
                    // Slots 2 to 5 hold four Lua functions, which are converted to C# delegates
                    // and passed to InitLua in stack order. The first takes an int and a byte
                    // array; the other three take no arguments.
                    System.Action<int, byte[]> _chandle = translator.GetDelegate<System.Action<int, byte[]>>(L, 2);
                    System.Action _nhandle = translator.GetDelegate<System.Action>(L, 3);
                    System.Action _ehandle = translator.GetDelegate<System.Action>(L, 4);
                    System.Action _chandle_1 = translator.GetDelegate<System.Action>(L, 5);
                    __cl_gen_to_be_invoked.InitLua( _chandle, _nhandle, _ehandle, _chandle_1 );
                    
                    
                    
                    // Returns 0 because InitLua has no result to push.
                    return 0;
                
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Connect(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaSocketManager __cl_gen_to_be_invoked = (LuaSocketManager)translator.FastGetCSObj(L, 1);
                
                    // The arguments are read without type checks: host comes from slot 2, port
                    // from slot 3 as an integer, and timeout from slot 4 as a Lua number narrowed
                    // from double to float.
                    string _host = LuaAPI.lua_tostring(L, 2);
                    int _port = LuaAPI.xlua_tointeger(L, 3);
                    float _timeout = (float)LuaAPI.lua_tonumber(L, 4);
                    __cl_gen_to_be_invoked.Connect( _host, _port, _timeout );
                    
                    
                    
                    return 0;
                
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Send(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaSocketManager __cl_gen_to_be_invoked = (LuaSocketManager)translator.FastGetCSObj(L, 1);
                
                    // Slot 2 is the destination id and slot 3 the payload. lua_tobytes takes the
                    // raw bytes of a Lua string, so binary data reaches Send without text
                    // conversion.
                    int _toUid = LuaAPI.xlua_tointeger(L, 2);
                    byte[] _msg = LuaAPI.lua_tobytes(L, 3);
                    __cl_gen_to_be_invoked.Send( _toUid, _msg );
                    
                    
                    
                    return 0;
                
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Close(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LuaSocketManager __cl_gen_to_be_invoked = (LuaSocketManager)translator.FastGetCSObj(L, 1);
                
                
                {
                    // Close returns nothing, so no values are pushed after it.
                    __cl_gen_to_be_invoked.Close(  );
                    
                    
                    
                    return 0;
                }
                
                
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
			    // Static getter: nothing is read from the stack. It pushes whatever Singleton
			    // holds at the moment of access.
			    translator.Push(L, LuaSocketManager.Singleton);
			} catch(Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_socketId(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaSocketManager __cl_gen_to_be_invoked = (LuaSocketManager)translator.FastGetCSObj(L, 1);
                // socketId is pushed as a plain Lua integer, while socket and msgQueue are pushed
                // as object references through the translator.
                LuaAPI.xlua_pushinteger(L, __cl_gen_to_be_invoked.socketId);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_socket(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaSocketManager __cl_gen_to_be_invoked = (LuaSocketManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.socket);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_msgQueue(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaSocketManager __cl_gen_to_be_invoked = (LuaSocketManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.msgQueue);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_socketId(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaSocketManager __cl_gen_to_be_invoked = (LuaSocketManager)translator.FastGetCSObj(L, 1);
                // Instance setters read the object from slot 1 and the new value from slot 2. They
                // return 0 because they push nothing.
                __cl_gen_to_be_invoked.socketId = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_socket(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaSocketManager __cl_gen_to_be_invoked = (LuaSocketManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to ClientSocket through GetObject and assigned directly,
                // with no check on the state of the old or new socket.
                __cl_gen_to_be_invoked.socket = (ClientSocket)translator.GetObject(L, 2, typeof(ClientSocket));
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_msgQueue(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaSocketManager __cl_gen_to_be_invoked = (LuaSocketManager)translator.FastGetCSObj(L, 1);
                // The queue is replaced as a whole. Any messages still waiting in the old
                // BlockingQueue stay in that object and do not move to the new one.
                __cl_gen_to_be_invoked.msgQueue = (BlockingQueue<RMessage>)translator.GetObject(L, 2, typeof(BlockingQueue<RMessage>));
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
