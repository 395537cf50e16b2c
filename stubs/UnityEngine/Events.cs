// Stand-in for the engine's UnityEngine.Events namespace.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
