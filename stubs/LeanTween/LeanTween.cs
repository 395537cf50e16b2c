// Stand-in for the LeanTween tweening library: a small tween engine ticked by EngineLoop each
// frame. A tween's id and uniqueId are the same number; 0 is never an id.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum LeanTweenType
{
    notUsed, linear, easeOutQuad, easeInQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
    easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint, easeInSine,
    easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo, easeInCirc, easeOutCirc,
    easeInOutCirc, easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack, easeInOutBack,
    easeInElastic, easeOutElastic, easeInOutElastic, easeSpring, easeShake, punch, once, clamp, pingPong,
    animationCurve
}

public enum TweenAction
{
    MOVE_X, MOVE_Y, MOVE_Z, MOVE_LOCAL_X, MOVE_LOCAL_Y, MOVE_LOCAL_Z, MOVE_CURVED, MOVE_CURVED_LOCAL,
    MOVE_SPLINE, MOVE_SPLINE_LOCAL, SCALE_X, SCALE_Y, SCALE_Z, ROTATE_X, ROTATE_Y, ROTATE_Z, ROTATE_AROUND,
    ROTATE_AROUND_LOCAL, CANVAS_ROTATEAROUND, CANVAS_ROTATEAROUND_LOCAL, CANVAS_PLAYSPRITE, ALPHA,
    TEXT_ALPHA, CANVAS_ALPHA, CANVASGROUP_ALPHA, ALPHA_VERTEX, COLOR, CALLBACK_COLOR, TEXT_COLOR,
    CANVAS_COLOR, CANVAS_MOVE_X, CANVAS_MOVE_Y, CANVAS_MOVE_Z, CALLBACK, MOVE, MOVE_LOCAL,
    MOVE_TO_TRANSFORM, ROTATE, ROTATE_LOCAL, SCALE, VALUE3, GUI_MOVE, GUI_MOVE_MARGIN, GUI_SCALE,
    GUI_ALPHA, GUI_ROTATE, DELAYED_SOUND, CANVAS_MOVE, CANVAS_SCALE, CANVAS_SIZEDELTA
}

public class LTDescr
{
    public int id;
    public GameObject trans;
    public TweenAction type;
    public LeanTweenType tweenType = LeanTweenType.linear;
    public Vector3 from;
    public Vector3 to;
    public float time;
    public float delay;
    public float passed;
    /// <summary>Loops left after this one; negative repeats for ever.</summary>
    public int loopCount;
    public LeanTweenType loopType = LeanTweenType.once;
    internal bool started;
    internal bool hasFrom;
    internal Action onComplete;
    internal Action<object> onCompleteObject;
    internal object onCompleteParam;
    internal Action<float> onUpdateFloat;
    internal Action<Vector3> onUpdateVector3;

    public int uniqueId
    {
        get { return id; }
    }

    public LTDescr setDelay(float delay)
    {
        this.delay = delay;
        return this;
    }

    public LTDescr setEase(LeanTweenType easeType)
    {
        tweenType = easeType;
        return this;
    }

    public LTDescr setFrom(Vector3 from)
    {
        this.from = from;
        hasFrom = true;
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    public LTDescr setOnComplete(Action<object> onComplete, object param = null)
    {
        onCompleteObject = onComplete;
        onCompleteParam = param;
        return this;
    }

    public LTDescr setOnCompleteParam(object param)
    {
        onCompleteParam = param;
        return this;
    }

    public LTDescr setOnUpdate(Action<float> onUpdate)
    {
        onUpdateFloat = onUpdate;
        return this;
    }

    public LTDescr setOnUpdate(Action<Vector3> onUpdate)
    {
        onUpdateVector3 = onUpdate;
        return this;
    }

    public LTDescr setRepeat(int repeat)
    {
        loopCount = repeat < 0 ? -1 : repeat - 1;
        if (loopType == LeanTweenType.once)
        {
            loopType = LeanTweenType.clamp;
        }
        return this;
    }

    public LTDescr setLoopClamp()
    {
        loopType = LeanTweenType.clamp;
        loopCount = -1;
        return this;
    }

    public LTDescr setLoopPingPong()
    {
        loopType = LeanTweenType.pingPong;
        loopCount = -1;
        return this;
    }

    /// <summary>Advances the tween; true while it goes on.</summary>
    internal bool Step(float dt)
    {
        passed += dt;
        if (passed < delay)
        {
            return true;
        }
        if (!started)
        {
            started = true;
            if (!hasFrom)
            {
                from = Current();
            }
        }
        float ratio = time <= 0 ? 1 : Mathf.Clamp01((passed - delay) / time);
        Apply(Vector3.LerpUnclamped(from, to, LeanTween.Ease(tweenType, ratio)));
        if (ratio < 1)
        {
            return true;
        }
        if (loopCount != 0 && loopType != LeanTweenType.once)
        {
            if (loopCount > 0)
            {
                loopCount--;
            }
            passed = delay;
            if (loopType == LeanTweenType.pingPong)
            {
                var f = from;
                from = to;
                to = f;
            }
            return true;
        }
        return false;
    }

    internal void Complete()
    {
        if (onComplete != null)
        {
            onComplete();
        }
        if (onCompleteObject != null)
        {
            onCompleteObject(onCompleteParam);
        }
    }

    private Vector3 Current()
    {
        if (trans == null)
        {
            return from;
        }
        switch (type)
        {
            case TweenAction.MOVE:
            case TweenAction.MOVE_LOCAL:
                return trans.transform.position;
            case TweenAction.ROTATE:
            case TweenAction.ROTATE_LOCAL:
                return trans.transform.eulerAngles;
            case TweenAction.SCALE:
                return trans.transform.localScale;
            default:
                return from;
        }
    }

    /// <summary>
    /// Only move, rotate and scale reach the transform here. Every other action, such as alpha or
    /// colour, only feeds the update callbacks, unlike LeanTween, which applies them to the object.
    /// </summary>
    private void Apply(Vector3 v)
    {
        switch (type)
        {
            // In this stub, MOVE_LOCAL and ROTATE_LOCAL write the world position and world Euler
            // angles, and Current reads them the same way. LeanTween's local tweens use
            // localPosition and localEulerAngles instead.
            case TweenAction.MOVE:
            case TweenAction.MOVE_LOCAL:
                trans.transform.position = v;
                break;
            case TweenAction.ROTATE:
            case TweenAction.ROTATE_LOCAL:
                trans.transform.eulerAngles = v;
                break;
            case TweenAction.SCALE:
                trans.transform.localScale = v;
                break;
        }
        if (onUpdateFloat != null)
        {
            onUpdateFloat(v.x);
        }
        if (onUpdateVector3 != null)
        {
            onUpdateVector3(v);
        }
    }
}

public class LeanTween
{
    private static readonly List<LTDescr> tweens = new List<LTDescr>();
    private static int lastId;

    public static LTDescr delayedCall(float delayTime, Action callback)
    {
        return Add(null, TweenAction.CALLBACK, Vector3.zero, delayTime).setOnComplete(callback);
    }

    public static LTDescr delayedCall(float delayTime, Action<object> callback)
    {
        return Add(null, TweenAction.CALLBACK, Vector3.zero, delayTime).setOnComplete(callback);
    }

    public static LTDescr delayedCall(GameObject gameObject, float delayTime, Action callback)
    {
        return Add(gameObject, TweenAction.CALLBACK, Vector3.zero, delayTime).setOnComplete(callback);
    }

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, TweenAction.MOVE, to, time);
    }

    public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, TweenAction.MOVE_LOCAL, to, time);
    }

    public static LTDescr rotate(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, TweenAction.ROTATE, to, time);
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, TweenAction.SCALE, to, time);
    }

    public static LTDescr value(GameObject gameObject, float from, float to, float time)
    {
        return Add(gameObject, TweenAction.CALLBACK, new Vector3(to, 0, 0), time).setFrom(new Vector3(from, 0, 0));
    }

    public static LTDescr value(GameObject gameObject, Vector3 from, Vector3 to, float time)
    {
        return Add(gameObject, TweenAction.VALUE3, to, time).setFrom(from);
    }

    public static bool isTweening(int uniqueId)
    {
        return tweens.Any(t => t.id == uniqueId);
    }

    public static bool isTweening(GameObject gameObject)
    {
        return tweens.Any(t => t.trans != null && ReferenceEquals(t.trans, gameObject));
    }

    public static void cancel(int uniqueId)
    {
        tweens.RemoveAll(t => t.id == uniqueId);
    }

    public static void cancel(GameObject gameObject)
    {
        tweens.RemoveAll(t => t.trans != null && ReferenceEquals(t.trans, gameObject));
    }

    public static void cancelAll()
    {
        tweens.Clear();
    }

    /// <summary>Ticks every tween by the frame's time; called by the engine loop.</summary>
    public static void update()
    {
        foreach (var t in tweens.ToList())
        {
            if (!tweens.Contains(t))
            {
                continue;
            }
            if (!ReferenceEquals(t.trans, null) && !t.trans)
            {
                tweens.Remove(t);
                continue;
            }
            if (!t.Step(Time.deltaTime))
            {
                tweens.Remove(t);
                t.Complete();
            }
        }
    }

    internal static void reset()
    {
        tweens.Clear();
    }

    /// <summary>
    /// Only the quad and sine eases are computed here. Every other type, such as cubic, back,
    /// bounce or elastic, falls through to linear, unlike LeanTween, which shapes each one.
    /// </summary>
    internal static float Ease(LeanTweenType type, float t)
    {
        switch (type)
        {
            case LeanTweenType.easeInQuad:
                return t * t;
            case LeanTweenType.easeOutQuad:
                return t * (2 - t);
            case LeanTweenType.easeInOutQuad:
                return t < 0.5f ? 2 * t * t : -1 + (4 - 2 * t) * t;
            case LeanTweenType.easeInSine:
                return 1 - Mathf.Cos(t * Mathf.PI / 2);
            case LeanTweenType.easeOutSine:
                return Mathf.Sin(t * Mathf.PI / 2);
            case LeanTweenType.easeInOutSine:
                return -(Mathf.Cos(Mathf.PI * t) - 1) / 2;
            default:
                return t;
        }
    }

    private static LTDescr Add(GameObject gameObject, TweenAction type, Vector3 to, float time)
    {
        var d = new LTDescr { id = ++lastId, trans = gameObject, type = type, to = to, time = time };
        tweens.Add(d);
        return d;
    }
}
