// Stand-in for xLua's LuaEnv: a KeraLua (Lua 5.4) state with the standard libraries, the `CS`
// table that reaches C# types by their full names, `typeof`, and the generated registration.
using System;
using System.Text;
using KeraLua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaEnv : IDisposable
    {
        internal KeraLua.Lua lua;
        public readonly ObjectTranslator translator;

        public LuaEnv()
        {
            lua = new KeraLua.Lua();
            lua.Encoding = Encoding.UTF8;
            translator = new ObjectTranslator(this);
            ObjectTranslatorPool.Instance.Add(lua.Handle, translator);
            lua.LoadString(@"local err = {}
                local function pass(...)
                    if ... == err then error((select(2, ...)), 2) end
                    return ...
                end
                return err, function(f) return function(...) return pass(f(...)) end end");
            lua.Call(0, 2);
            translator.wrapRef = lua.Ref(LuaRegistry.Index);
            translator.errorRef = lua.Ref(LuaRegistry.Index);
            XLua.CSObjectWrap.XLuaGenAutoRegister.Init(translator);
            PushNamespace(lua.Handle, "");
            lua.SetGlobal("CS");
            DoString("function typeof(t) return t.UnderlyingSystemType end");
        }

        // A namespace table finds a type of its name on first access, or else a namespace under it.
        private void PushNamespace(IntPtr L, string path)
        {
            var lua = LuaDLL.Lua.State(L);
            lua.NewTable();
            lua.NewTable();
            translator.PushFunction(L, l =>
            {
                var state = LuaDLL.Lua.State(l);
                string name = (path.Length > 0 ? path + "." : "") + state.ToString(2, false);
                Type type = FindType(name);
                if (type != null)
                {
                    translator.PushClass(l, type);
                }
                else
                {
                    PushNamespace(l, name);
                }
                state.PushCopy(2);
                state.PushCopy(-2);
                state.RawSet(1);
                return 1;
            });
            lua.SetField(-2, "__index");
            lua.SetMetaTable(-2);
        }

        private static Type FindType(string name)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        /// <summary>Runs the chunk; returns its results, or throws LuaException with Lua's message.</summary>
        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            int top = lua.GetTop();
            if (lua.LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName) != LuaStatus.OK || lua.PCall(0, -1, 0) != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(message);
            }
            var results = new object[lua.GetTop() - top];
            for (int i = 0; i < results.Length; i++)
            {
                // Results are read as object, so a chunk that returns a table or a function gives
                // null here, whereas xLua gives a LuaTable or a LuaFunction.
                results[i] = translator.GetObject(lua.Handle, top + 1 + i, typeof(object));
            }
            lua.SetTop(top);
            return results;
        }

        public void Dispose()
        {
            if (lua == null)
            {
                return;
            }
            // This stub closes the state even while delegates made from Lua functions are alive,
            // unlike xLua's Dispose, which throws if any C# callback still holds a Lua function.
            ObjectTranslatorPool.Instance.Remove(lua.Handle);
            lua.Close();
            lua = null;
        }
    }
}
