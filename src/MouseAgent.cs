/*
 * Relays this object's mouse callbacks to the three delegates that Init sets. Until Init runs, or
 * when a delegate is null, the matching event is dropped. Each delegate receives this GameObject,
 * so one Lua handler can serve many objects.
 */
using System;
using UnityEngine;

/// <summary>Hands the object's mouse events to Lua: down, each frame held, and up.</summary>
public class MouseAgent : MonoBehaviour
{
    Action<GameObject> downAction;
    Action<GameObject> autoAction;
    Action<GameObject> upAction;

    public void Init(Action<GameObject> _downAction, Action<GameObject> _autoAction, Action<GameObject> _upAction)
    {
        downAction = _downAction;
        autoAction = _autoAction;
        upAction = _upAction;
    }

    void OnMouseDown()
    {
        if (downAction != null)
            downAction(gameObject);
    }

    void OnMouseDrag()
    {
        if (autoAction != null)
            autoAction(gameObject);
    }

    void OnMouseUp()
    {
        if (upAction != null)
            upAction(gameObject);
    }
}
