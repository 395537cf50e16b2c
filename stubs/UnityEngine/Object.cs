// Stand-in for the game engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform). No engine runs here: EngineLoop drives these objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static void Destroy(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            // Destroys at once here, unlike Unity, which destroys the object only after the
            // current Update loop, so it stays usable until then.
            obj.DestroySelf();
        }

        /// <summary>
        /// Does nothing here, as no scenes load; in Unity it keeps the object alive when a new
        /// scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        internal virtual void DestroySelf()
        {
            destroyed = true;
        }

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public partial class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            EngineLoop.objects.Add(this);
            AddComponent(typeof(Transform));
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed; }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(req.m_Type0) == null)
                {
                    AddComponent(req.m_Type0);
                }
            }
            var comp = (Component)Activator.CreateInstance(type, true);
            comp.gameObject = this;
            comp.name = name;
            components.Add(comp);
            if (active)
            {
                comp.Wake();
            }
            return comp;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        }

        public void SetActive(bool value)
        {
            if (value == active)
            {
                return;
            }
            active = value;
            foreach (var c in components.ToList())
            {
                if (!c.awake)
                {
                    c.Wake();
                }
                else if (c is Behaviour b && b.enabled)
                {
                    b.Call(value ? "OnEnable" : "OnDisable");
                }
            }
        }

        /// <summary>Calls the named method on every component that has it, as engine events arrive.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // Stays silent when no component has the method and delivers even while the object is
            // inactive, unlike Unity, which by default logs an error when there is no receiver and
            // sends no messages to inactive objects.
            foreach (var c in components.ToList())
            {
                c.Call(methodName, value);
            }
        }

        internal override void DestroySelf()
        {
            if (destroyed)
            {
                return;
            }
            foreach (var c in components.ToList())
            {
                c.DestroySelf();
            }
            base.DestroySelf();
            EngineLoop.objects.Remove(this);
        }
    }

    public partial class Component : Object
    {
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        internal bool started;
        internal bool awake;

        /// <summary>Awake and OnEnable, when the object is first active, as the engine calls them.</summary>
        internal void Wake()
        {
            awake = true;
            Call("Awake");
            if (this is Behaviour b && b.enabled)
            {
                Call("OnEnable");
            }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public void SendMessage(string methodName, object value = null)
        {
            gameObject.SendMessage(methodName, value);
        }

        /// <summary>Calls an engine message such as Update by name, as the engine finds it.</summary>
        internal bool Call(string method, object arg = null)
        {
            MethodInfo mi;
            var key = (GetType(), method);
            if (!methods.TryGetValue(key, out mi))
            {
                for (var t = GetType(); t != null && mi == null; t = t.BaseType)
                {
                    mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == method && m.GetParameters().Length <= 1);
                }
                methods[key] = mi;
            }
            if (mi == null)
            {
                return false;
            }
            mi.Invoke(this, mi.GetParameters().Length == 0 ? null : new[] { arg });
            return true;
        }

        internal override void DestroySelf()
        {
            if (destroyed)
            {
                return;
            }
            if (this is Behaviour b && b.enabled && awake && gameObject.activeSelf)
            {
                Call("OnDisable");
            }
            if (awake)
            {
                Call("OnDestroy");
            }
            base.DestroySelf();
            gameObject.components.Remove(this);
            // Destroying the Transform destroys the whole object here, while Unity refuses to
            // destroy a Transform and logs an error.
            if (this is Transform)
            {
                gameObject.DestroySelf();
            }
        }
    }

    public partial class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value == isEnabled)
                {
                    return;
                }
                isEnabled = value;
                if (awake && gameObject.activeSelf)
                {
                    Call(value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    public partial class MonoBehaviour : Behaviour
    {
    }

    public partial class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = Vector3.one;

        /// <summary>
        /// There is no parenting here, so the local values are the world ones; in Unity they differ
        /// once the transform has a parent.
        /// </summary>
        public Vector3 localPosition
        {
            get { return position; }
            set { position = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return eulerAngles; }
            set { eulerAngles = value; }
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
