// Stand-in for xLua's Utils: the registration calls of the generated wrappers. BeginObjectRegister
// leaves the metatable, method, getter and setter tables at -4..-1; BeginClassRegister leaves the
// class table, its metatable, static getter and setter tables at -4..-1. Members no wrapper
// registered are reached through reflection.
using System;
using KeraLua;

namespace XLua
{
    public static class Utils
    {
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;
        public const int CLS_IDX = -4;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count,
            int getter_count, int setter_count, int type_id = -1)
        {
            var lua = LuaDLL.Lua.State(L);
            lua.CreateTable(0, meta_count + 5);
            lua.PushBoolean(true);
            lua.SetField(-2, "__cs");
            translator.PushFunction(L, l =>
            {
                translator.Collect(l);
                return 0;
            });
            lua.SetField(-2, "__gc");
            translator.PushFunction(L, l =>
            {
                translator.Push(l, translator.FastGetCSObj(l, 1).ToString());
                return 1;
            });
            lua.SetField(-2, "__tostring");
            translator.PushFunction(L, l =>
            {
                LuaDLL.Lua.State(l).PushBoolean(Equals(translator.FastGetCSObj(l, 1), translator.FastGetCSObj(l, 2)));
                return 1;
            });
            lua.SetField(-2, "__eq");
            lua.CreateTable(0, method_count);
            lua.CreateTable(0, getter_count);
            lua.CreateTable(0, setter_count);
        }

        /// <summary>
        /// This stub ignores csIndexer, csNewIndexer, base_type, arrayIndexer and arrayNewIndexer,
        /// unlike xLua, whose generated __index and __newindex fall back on them (the indexers,
        /// then the base type's members). Here, a key that no wrapper table holds goes straight to
        /// reflection.
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, LuaDLL.lua_CSFunction csIndexer,
            LuaDLL.lua_CSFunction csNewIndexer, Type base_type, LuaDLL.lua_CSFunction arrayIndexer, LuaDLL.lua_CSFunction arrayNewIndexer)
        {
            var lua = LuaDLL.Lua.State(L);
            // __index(obj, key): the wrapper's method, then its getter, then reflection.
            lua.PushCopy(-3);
            lua.PushCopy(-3);
            translator.PushFunction(L, l => Index(l, translator, null), 2);
            lua.SetField(-5, "__index");
            lua.PushCopy(-1);
            translator.PushFunction(L, l => NewIndex(l, translator, null), 1);
            lua.SetField(-5, "__newindex");
            lua.Pop(3);
            translator.typeMetas[type] = lua.Ref(LuaRegistry.Index);
        }

        public static void BeginClassRegister(Type type, IntPtr L, LuaDLL.lua_CSFunction creator, int class_field_count,
            int static_getter_count, int static_setter_count)
        {
            var lua = LuaDLL.Lua.State(L);
            lua.CreateTable(0, class_field_count + 1);
            translator(L).Push(L, type);
            lua.SetField(-2, "UnderlyingSystemType");
            lua.CreateTable(0, 3);
            if (creator != null)
            {
                translator(L).PushFunction(L, new LuaFunction(creator));
                lua.SetField(-2, "__call");
            }
            lua.CreateTable(0, static_getter_count);
            lua.CreateTable(0, static_setter_count);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            var lua = LuaDLL.Lua.State(L);
            // __index(class, key): the static getter, then reflection; methods and values sit in the class table.
            lua.PushCopy(-4);
            lua.PushCopy(-3);
            translator.PushFunction(L, l => Index(l, translator, type), 2);
            lua.SetField(-4, "__index");
            lua.PushCopy(-1);
            translator.PushFunction(L, l => NewIndex(l, translator, type), 1);
            lua.SetField(-4, "__newindex");
            lua.Pop(2);
            lua.SetMetaTable(-2);
            translator.classTables[type] = lua.Ref(LuaRegistry.Index);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, LuaDLL.lua_CSFunction func)
        {
            var lua = LuaDLL.Lua.State(L);
            idx = lua.AbsIndex(idx);
            lua.PushString(name);
            translator(L).PushFunction(L, new LuaFunction(func));
            lua.RawSet(idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            var lua = LuaDLL.Lua.State(L);
            idx = lua.AbsIndex(idx);
            lua.PushString(name);
            translator.Push(L, obj);
            lua.RawSet(idx);
        }

        private static ObjectTranslator translator(IntPtr L)
        {
            return ObjectTranslatorPool.Instance.Find(L);
        }

        // Upvalue 1 is the table of functions (methods, or the class table), upvalue 2 the getters.
        // An instance getter takes the object, a static getter (staticType set) nothing.
        private static int Index(IntPtr L, ObjectTranslator translator, Type staticType)
        {
            var lua = LuaDLL.Lua.State(L);
            if (lua.Type(2) != LuaType.String)
            {
                return 0;
            }
            lua.PushCopy(2);
            if (lua.RawGet(KeraLua.Lua.UpValueIndex(1)) != LuaType.Nil)
            {
                return 1;
            }
            lua.Pop(1);
            lua.PushCopy(2);
            if (lua.RawGet(KeraLua.Lua.UpValueIndex(2)) != LuaType.Nil)
            {
                if (staticType == null)
                {
                    lua.PushCopy(1);
                }
                // Lua's own call would long-jump over this C# frame on an error; pcall hands it back.
                if (lua.PCall(staticType == null ? 1 : 0, 1, 0) != LuaStatus.OK)
                {
                    return LuaDLL.Lua.luaL_error(L, lua.ToString(-1, false));
                }
                return 1;
            }
            lua.Pop(1);
            object obj = staticType == null ? translator.FastGetCSObj(L, 1) : null;
            string name = lua.ToString(2, false);
            return translator.PushMember(L, staticType ?? obj.GetType(), obj, name, KeraLua.Lua.UpValueIndex(1)) ? 1 : 0;
        }

        // Upvalue 1 is the setter table: an instance setter takes the object and the value, a static one the value.
        private static int NewIndex(IntPtr L, ObjectTranslator translator, Type staticType)
        {
            var lua = LuaDLL.Lua.State(L);
            lua.PushCopy(2);
            if (lua.RawGet(KeraLua.Lua.UpValueIndex(1)) != LuaType.Nil)
            {
                if (staticType == null)
                {
                    lua.PushCopy(1);
                }
                lua.PushCopy(3);
                if (lua.PCall(staticType == null ? 2 : 1, 0, 0) != LuaStatus.OK)
                {
                    return LuaDLL.Lua.luaL_error(L, lua.ToString(-1, false));
                }
                return 0;
            }
            object obj = staticType == null ? translator.FastGetCSObj(L, 1) : null;
            string name = lua.ToString(2, false);
            if (translator.SetMember(L, staticType ?? obj.GetType(), obj, name, 3))
            {
                return 0;
            }
            return LuaDLL.Lua.luaL_error(L, "no member " + name + " to set");
        }
    }
}
