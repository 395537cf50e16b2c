/*
 * Forwards the 3D collision messages Unity sends this object to the callbacks given to Init,
 * passing the object and the collision. Until Init runs, or for a callback passed as null, that
 * phase is ignored. A later Init replaces all three callbacks.
 */
using System;
using UnityEngine;

/// <summary>Hands the object's 3D collisions to Lua: enter (brief), stay (click) and exit (release).</summary>
public class CollisionAgent : MonoBehaviour
{
    Action<GameObject, Collision> briefAction;
    Action<GameObject, Collision> clickAction;
    Action<GameObject, Collision> releaseAction;

    public void Init(Action<GameObject, Collision> _brief, Action<GameObject, Collision> _click, Action<GameObject, Collision> _release)
    {
        briefAction = _brief;
        clickAction = _click;
        releaseAction = _release;
    }

    void OnCollisionEnter(Collision collision)
    {
        if (briefAction != null)
            briefAction(gameObject, collision);
    }

    /// <summary>
    /// Unity repeats this while contact lasts, so the click callback fires again and again.
    /// </summary>
    void OnCollisionStay(Collision collision)
    {
        if (clickAction != null)
            clickAction(gameObject, collision);
    }

    void OnCollisionExit(Collision collision)
    {
        if (releaseAction != null)
            releaseAction(gameObject, collision);
    }
}
