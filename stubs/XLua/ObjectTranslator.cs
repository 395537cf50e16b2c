// Stand-in for xLua's ObjectTranslator and ObjectTranslatorPool: C# objects live in Lua as
// userdata holding an index into the translator's object list; each type has a metatable built by
// its generated wrapper or, for a type without one, by reflection. Lua functions become delegates
// that hold a registry reference to the function.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using KeraLua;

namespace XLua
{
    public partial class ObjectTranslator
    {
        internal readonly LuaEnv luaEnv;
        private readonly List<object> objects = new List<object>();
        private readonly Stack<int> freeSlots = new Stack<int>();
        private readonly Dictionary<Type, Action<IntPtr>> loaders = new Dictionary<Type, Action<IntPtr>>();
        internal readonly Dictionary<Type, int> typeMetas = new Dictionary<Type, int>();
        internal readonly Dictionary<Type, int> classTables = new Dictionary<Type, int>();
        // Functions handed to Lua as C function pointers must stay alive as long as the state.
        private readonly List<LuaFunction> keep = new List<LuaFunction>();

        internal ObjectTranslator(LuaEnv luaEnv)
        {
            this.luaEnv = luaEnv;
        }

        /// <summary>The generated registration names each wrapped type's loader; it runs on first use.</summary>
        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            loaders[type] = loader;
        }

        // The message of the Lua error that the running C# function raised (LuaDLL.Lua.luaL_error).
        internal string pendingError;
        // Registry references of the error marker and of the Lua function that wraps each C# function.
        internal int errorRef;
        internal int wrapRef;

        /// <summary>
        /// Pushes a C# function for Lua, wrapped in a Lua function that raises its error: a long jump
        /// over managed frames (lua_error called from C#) corrupts the .NET runtime, so a failing C#
        /// function returns the error marker and its message instead, and the Lua wrapper calls error().
        /// </summary>
        internal void PushFunction(IntPtr L, LuaFunction f, int upvalues = 0)
        {
            LuaFunction call = l =>
            {
                int results = 0;
                try
                {
                    results = f(l);
                }
                catch (Exception e)
                {
                    pendingError = "c# exception:" + e;
                }
                if (pendingError == null)
                {
                    return results;
                }
                var state = LuaDLL.Lua.State(l);
                state.RawGetInteger(LuaRegistry.Index, errorRef);
                state.PushString(pendingError);
                pendingError = null;
                return 2;
            };
            keep.Add(call);
            var lua = LuaDLL.Lua.State(L);
            lua.PushCClosure(call, upvalues);
            lua.RawGetInteger(LuaRegistry.Index, wrapRef);
            lua.Insert(-2);
            lua.Call(1, 1);
        }

        public void Push(IntPtr L, object o)
        {
            var lua = LuaDLL.Lua.State(L);
            if (o == null)
            {
                lua.PushNil();
            }
            else if (o is string s)
            {
                lua.PushString(s);
            }
            else if (o is bool b)
            {
                lua.PushBoolean(b);
            }
            else if (o is byte[] bytes)
            {
                lua.PushBuffer(bytes);
            }
            else if (o is float || o is double || o is decimal)
            {
                lua.PushNumber(Convert.ToDouble(o));
            }
            else if (o.GetType().IsPrimitive && o is IConvertible && !(o is char))
            {
                lua.PushInteger(Convert.ToInt64(o));
            }
            else
            {
                // Each push of the same object makes a new userdata in a new slot, so two pushes
                // are different Lua values, unlike xLua, which reuses one userdata for a live
                // reference object.
                int slot = freeSlots.Count > 0 ? freeSlots.Pop() : objects.Count;
                if (slot == objects.Count)
                {
                    objects.Add(o);
                }
                else
                {
                    objects[slot] = o;
                }
                Marshal.WriteInt32(lua.NewUserData(4), slot);
                PushMetatable(L, o.GetType());
                lua.SetMetaTable(-2);
            }
        }

        private void EnsureType(IntPtr L, Type type)
        {
            if (typeMetas.ContainsKey(type))
            {
                return;
            }
            if (loaders.TryGetValue(type, out var loader))
            {
                loader(L);
                return;
            }
            Utils.BeginObjectRegister(type, L, this, 0, 0, 0, 0);
            Utils.EndObjectRegister(type, L, this, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, type.IsAbstract ? null : new LuaDLL.lua_CSFunction(l => Construct(l, type)), 0, 0, 0);
            Utils.EndClassRegister(type, L, this);
        }

        internal void PushMetatable(IntPtr L, Type type)
        {
            EnsureType(L, type);
            LuaDLL.Lua.State(L).RawGetInteger(LuaRegistry.Index, typeMetas[type]);
        }

        internal void PushClass(IntPtr L, Type type)
        {
            EnsureType(L, type);
            LuaDLL.Lua.State(L).RawGetInteger(LuaRegistry.Index, classTables[type]);
        }

        public object FastGetCSObj(IntPtr L, int index)
        {
            var lua = LuaDLL.Lua.State(L);
            if (lua.Type(index) != LuaType.UserData || lua.GetMetaField(index, "__cs") == LuaType.Nil)
            {
                return null;
            }
            lua.Pop(1);
            return objects[Marshal.ReadInt32(lua.ToUserData(index))];
        }

        internal void Collect(IntPtr L)
        {
            int slot = Marshal.ReadInt32(LuaDLL.Lua.State(L).ToUserData(1));
            objects[slot] = null;
            freeSlots.Push(slot);
        }

        public void Get<T>(IntPtr L, int index, out T value)
        {
            value = (T)GetObject(L, index, typeof(T));
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return GetObject(L, index, typeof(T)) as T;
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return Assignable(L, index, typeof(T));
        }

        internal bool Assignable(IntPtr L, int index, Type type)
        {
            var lua = LuaDLL.Lua.State(L);
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            switch (lua.Type(index))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
                case LuaType.Number:
                    return type == typeof(object) || type.IsEnum || (type.IsPrimitive && type != typeof(bool) && type != typeof(char));
                case LuaType.String:
                    return type == typeof(string) || type == typeof(byte[]) || type == typeof(char[]) || type == typeof(object);
                case LuaType.Boolean:
                    return type == typeof(bool) || type == typeof(object);
                case LuaType.Function:
                    return typeof(Delegate).IsAssignableFrom(type);
                case LuaType.Table:
                    // Only an array or a List<T> accepts a table here, unlike xLua, which also
                    // maps tables to dictionaries, LuaTable, and classes or structs by their
                    // fields.
                    return ElementType(type) != null;
                case LuaType.UserData:
                    return type.IsInstanceOfType(FastGetCSObj(L, index));
            }
            return false;
        }

        private static Type ElementType(Type type)
        {
            if (type.IsArray)
            {
                return type.GetElementType();
            }
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            var lua = LuaDLL.Lua.State(L);
            index = lua.AbsIndex(index);
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            switch (lua.Type(index))
            {
                case LuaType.Number:
                    if (type.IsEnum)
                    {
                        return Enum.ToObject(type, lua.ToInteger(index));
                    }
                    object n = lua.IsInteger(index) ? (object)lua.ToInteger(index) : lua.ToNumber(index);
                    return type == typeof(object) ? n : Convert.ChangeType(n, type);
                case LuaType.String:
                    if (type == typeof(byte[]))
                    {
                        return lua.ToBuffer(index, false);
                    }
                    string s = lua.ToString(index, false);
                    return type == typeof(char[]) ? s.ToCharArray() : s;
                case LuaType.Boolean:
                    return lua.ToBoolean(index);
                case LuaType.UserData:
                    return FastGetCSObj(L, index);
                case LuaType.Function:
                    // A function given for a type that is not a delegate, object included, becomes
                    // null here, where xLua gives a LuaFunction.
                    return typeof(Delegate).IsAssignableFrom(type) ? CreateDelegate(L, index, type) : null;
                case LuaType.Table:
                    Type element = ElementType(type);
                    if (element == null)
                    {
                        return null;
                    }
                    var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                    int count = (int)lua.RawLen(index);
                    for (int i = 1; i <= count; i++)
                    {
                        lua.RawGetInteger(index, i);
                        list.Add(GetObject(L, -1, element));
                        lua.Pop(1);
                    }
                    if (!type.IsArray)
                    {
                        return list;
                    }
                    Array array = Array.CreateInstance(element, count);
                    list.CopyTo(array, 0);
                    return array;
            }
            return null;
        }

        /// <summary>A delegate of the given type that calls the Lua function, held by a registry reference.</summary>
        private Delegate CreateDelegate(IntPtr L, int index, Type type)
        {
            var lua = LuaDLL.Lua.State(L);
            lua.PushCopy(index);
            var bridge = new DelegateBridge(this, lua.Ref(LuaRegistry.Index));
            MethodInfo invoke = type.GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            Expression call = Expression.Call(Expression.Constant(bridge), typeof(DelegateBridge).GetMethod("Call"),
                Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))),
                Expression.Constant(invoke.ReturnType));
            if (invoke.ReturnType != typeof(void))
            {
                call = Expression.Convert(call, invoke.ReturnType);
            }
            return Expression.Lambda(type, call, parameters).Compile();
        }

        // Reflection access for members that no wrapper registered.

        private int Construct(IntPtr L, Type type)
        {
            return Invoke(L, type.GetConstructors(), 2, null, type.FullName + " constructor");
        }

        internal int Invoke(IntPtr L, MethodBase[] methods, int first, object target, string name)
        {
            int count = LuaDLL.Lua.lua_gettop(L) - first + 1;
            foreach (var m in methods)
            {
                var ps = m.GetParameters();
                if (count > ps.Length || m.ContainsGenericParameters)
                {
                    continue;
                }
                bool fits = true;
                for (int i = 0; i < ps.Length && fits; i++)
                {
                    fits = i < count ? Assignable(L, first + i, ps[i].ParameterType) : ps[i].HasDefaultValue;
                }
                if (!fits)
                {
                    continue;
                }
                var args = ps.Select((p, i) => i < count ? GetObject(L, first + i, p.ParameterType) : p.DefaultValue).ToArray();
                var flags = BindingFlags.DoNotWrapExceptions;
                object result = m is ConstructorInfo c ? c.Invoke(flags, null, args, null) : m.Invoke(target, flags, null, args, null);
                // Values of out and ref parameters are not handed back to Lua here, unlike xLua,
                // which returns them as further results after the return value.
                if (m is MethodInfo mi && mi.ReturnType == typeof(void))
                {
                    return 0;
                }
                Push(L, result);
                return 1;
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to " + name + "!");
        }

        /// <summary>
        /// Pushes the member of that name (a method as a function, kept in the table at cache, or a
        /// property or field's value); false if there is none.
        /// </summary>
        internal bool PushMember(IntPtr L, Type type, object target, string name, int cache)
        {
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
            var methods = type.GetMethods(flags).Where(m => m.Name == name).Cast<MethodBase>().ToArray();
            if (methods.Length > 0)
            {
                int first = target == null ? 1 : 2;
                string full = type.FullName + "." + name;
                PushFunction(L, l => Invoke(l, methods, first, first == 1 ? null : FastGetCSObj(l, 1), full));
                var lua = LuaDLL.Lua.State(L);
                lua.PushString(name);
                lua.PushCopy(-2);
                lua.RawSet(cache);
                return true;
            }
            var property = type.GetProperties(flags).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
            var field = type.GetField(name, flags);
            if (property == null && field == null)
            {
                return false;
            }
            Push(L, property != null ? property.GetValue(target) : field.GetValue(target));
            return true;
        }

        internal bool SetMember(IntPtr L, Type type, object target, string name, int valueIndex)
        {
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
            var property = type.GetProperties(flags).FirstOrDefault(p => p.Name == name && p.CanWrite && p.GetIndexParameters().Length == 0);
            if (property != null)
            {
                property.SetValue(target, GetObject(L, valueIndex, property.PropertyType));
                return true;
            }
            var field = type.GetField(name, flags);
            if (field != null)
            {
                field.SetValue(target, GetObject(L, valueIndex, field.FieldType));
                return true;
            }
            return false;
        }
    }

    /// <summary>Calls a Lua function held by a registry reference, from C# at any later time.</summary>
    public class DelegateBridge
    {
        private readonly ObjectTranslator translator;
        private readonly int reference;

        internal DelegateBridge(ObjectTranslator translator, int reference)
        {
            this.translator = translator;
            this.reference = reference;
        }

        public object Call(object[] args, Type returnType)
        {
            var lua = translator.luaEnv.lua;
            if (lua == null)
            {
                throw new InvalidOperationException("the LuaEnv of this function is disposed");
            }
            IntPtr L = lua.Handle;
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, reference);
            foreach (var a in args)
            {
                translator.Push(L, a);
            }
            // Only the first Lua result is kept, and out or ref parameters of the delegate are
            // never set, unlike xLua, which fills them from the later results.
            if (lua.PCall(args.Length, 1, 0) != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(message);
            }
            object result = returnType == typeof(void) ? null : translator.GetObject(L, -1, returnType);
            lua.SetTop(top);
            return result;
        }
    }

    public class ObjectTranslatorPool
    {
        public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();

        private readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        internal void Add(IntPtr L, ObjectTranslator translator)
        {
            translators[L] = translator;
        }

        internal void Remove(IntPtr L)
        {
            translators.Remove(L);
        }

        /// <summary>The translator of the state that L (the main state or one of its coroutines) belongs to.</summary>
        public ObjectTranslator Find(IntPtr L)
        {
            if (translators.TryGetValue(L, out var translator))
            {
                return translator;
            }
            var lua = LuaDLL.Lua.State(L);
            lua.RawGetInteger(LuaRegistry.Index, (long)LuaRegistryIndex.MainThread);
            IntPtr main = lua.ToThread(-1).Handle;
            lua.Pop(1);
            return translators[main];
        }
    }
}
