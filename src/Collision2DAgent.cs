/*
 * Forwards the 2D collision messages Unity sends this object to the callbacks given to Init,
 * passing the object and the collision. Until Init runs, or for a callback passed as null, that
 * collision phase is ignored. A later Init replaces all three callbacks.
 */
using System;
using UnityEngine;

/// <summary>Hands the object's 2D collisions to Lua: enter (brief), stay (click) and exit (release).</summary>
public class Collision2DAgent : MonoBehaviour
{
    Action<GameObject, Collision2D> briefAction;
    Action<GameObject, Collision2D> clickAction;
    Action<GameObject, Collision2D> releaseAction;

    public void Init(Action<GameObject, Collision2D> _brief, Action<GameObject, Collision2D> _click, Action<GameObject, Collision2D> _release)
    {
        briefAction = _brief;
        clickAction = _click;
        releaseAction = _release;
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (briefAction != null)
            briefAction(gameObject, collision);
    }

    /// <summary>
    /// Unity repeats this while contact lasts, so the click callback fires again and again.
    /// </summary>
    void OnCollisionStay2D(Collision2D collision)
    {
        if (clickAction != null)
            clickAction(gameObject, collision);
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        if (releaseAction != null)
            releaseAction(gameObject, collision);
    }
}
