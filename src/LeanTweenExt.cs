using System;
using UnityEngine;

/// <summary>Tween helpers for Lua; each returns the id that LeanTween.cancel takes.</summary>
public class LeanTweenExt
{
    /// <summary>Calls act every time seconds until it returns false; the id is the one LeanTween.cancel takes.</summary>
    public static int RepeatCall(float time, RepeatCallAction act)
    {
        int id = 0;
        // One repeating tween of the interval: it reports 1 at the end of each turn.
        id = LeanTween.value(null, 0f, 1f, time).setRepeat(-1).setOnUpdate((float t) =>
        {
            if (t >= 1f && !act())
            {
                LeanTween.cancel(id);
            }
        }).uniqueId;
        return id;
    }

    public static int ValueV3(Vector3 _from, Vector3 _to, float _time, float delay, Action<Vector3> _callFunc, Action _doneFunc = null)
    {
        return LeanTween.value(null, _from, _to, _time).setDelay(delay).setOnUpdate(_callFunc).setOnComplete(_doneFunc).uniqueId;
    }

    public static int Value(float from, float to, float time, float delay, Action<float> callFunc, Action doneFunc = null)
    {
        return LeanTween.value(null, from, to, time).setDelay(delay).setOnUpdate(callFunc).setOnComplete(doneFunc).uniqueId;
    }

    /// <summary>Calls act every time seconds, count times.</summary>
    public static int RepeatCall(float time, int count, Action act)
    {
        // One tween of the interval repeated count times: it reports 1 at the end of each turn.
        return LeanTween.value(null, 0f, 1f, time).setRepeat(count).setOnUpdate((float t) =>
        {
            if (t >= 1f)
            {
                act();
            }
        }).uniqueId;
    }

    public static int DelayCall(float time, Action act)
    {
        return LeanTween.delayedCall(time, act).uniqueId;
    }

    /// <summary>Calls act once in the next frame.</summary>
    public static long WaitForNextFrameCall(Action act)
    {
        int frame = Time.frameCount;
        int id = 0;
        id = LeanTween.value(null, 0f, 1f, 0f).setRepeat(-1).setOnUpdate((float t) =>
        {
            if (Time.frameCount > frame)
            {
                LeanTween.cancel(id);
                act();
            }
        }).uniqueId;
        return id;
    }

    public static void CancelWaitForNextFrameCall(long id)
    {
        LeanTween.cancel((int)id);
    }

    /// <summary>Brings _t1's position, rotation and scale to _t2's in _time.</summary>
    public static int TransPosRotScale(Transform _t1, Transform _t2, float _time)
    {
        Vector3 pos = _t1.position, rot = _t1.eulerAngles, scale = _t1.localScale;
        return LeanTween.value(_t1.gameObject, 0f, 1f, _time).setOnUpdate((float k) =>
        {
            _t1.position = Vector3.Lerp(pos, _t2.position, k);
            _t1.eulerAngles = Vector3.Lerp(rot, _t2.eulerAngles, k);
            _t1.localScale = Vector3.Lerp(scale, _t2.localScale, k);
        }).uniqueId;
    }

    /// <summary>Turns _t round the y axis once every time seconds, for ever.</summary>
    public static int AlwaysRotateY(GameObject _t, float time)
    {
        return LeanTween.rotate(_t, _t.transform.eulerAngles + new Vector3(0, 360, 0), time).setRepeat(-1).uniqueId;
    }

    /// <summary>Moves _t1 by _v1 and back, each way in time, for ever.</summary>
    public static int YoyoMove(GameObject _t1, Vector3 _v1, float time)
    {
        return LeanTween.move(_t1, _t1.transform.position + _v1, time).setLoopPingPong().uniqueId;
    }

    /// <summary>Swings the z angle from max down to min in time (then _endFunc), and back up in yelpTime (then _frameEndFunc).</summary>
    public static int HammerRotate(GameObject gameTarget, float max, float min, float time, float yelpTime, Action _endFunc = null, Action _frameEndFunc = null)
    {
        bool struck = false;
        return LeanTween.value(gameTarget, 0f, time + yelpTime, time + yelpTime).setOnUpdate((float t) =>
        {
            Vector3 e = gameTarget.transform.eulerAngles;
            e.z = t < time ? Mathf.Lerp(max, min, t / time) : Mathf.Lerp(min, max, yelpTime > 0 ? (t - time) / yelpTime : 1);
            gameTarget.transform.eulerAngles = e;
            if (t >= time && !struck)
            {
                struck = true;
                if (_endFunc != null)
                {
                    _endFunc();
                }
            }
        }).setOnComplete(_frameEndFunc).uniqueId;
    }

    /// <summary>Moves by _vDir every _onceLeanTime seconds, for _disTime seconds.</summary>
    public static int MoveWithDir(GameObject m_gameObject, Vector3 _vDir, float _onceLeanTime, float _disTime)
    {
        return LeanTween.move(m_gameObject, m_gameObject.transform.position + _vDir * (_disTime / _onceLeanTime), _disTime).uniqueId;
    }

    /// <summary>Circles the point _v31 round the axis _v32 at distance _dis, once every time seconds, for ever.</summary>
    public static int RotateAroundPoint(GameObject m_gameObject, Vector3 _v31, Vector3 _v32, float _dis, float time)
    {
        Transform t = m_gameObject.transform;
        t.position = _v31 + (t.position - _v31).normalized * _dis;
        float last = 0;
        return LeanTween.value(m_gameObject, 0f, 360f, time).setRepeat(-1).setOnUpdate((float angle) =>
        {
            t.RotateAround(_v31, _v32, angle >= last ? angle - last : angle);
            last = angle;
        }).uniqueId;
    }

    /// <summary>Moves to targetDir in _time, following it if it moves.</summary>
    public static int MoveToTransform(GameObject m_gameObject, Transform targetDir, float _time)
    {
        Vector3 from = m_gameObject.transform.position;
        return LeanTween.value(m_gameObject, 0f, 1f, _time).setOnUpdate((float k) =>
        {
            m_gameObject.transform.position = Vector3.Lerp(from, targetDir.position, k);
        }).uniqueId;
    }

    /// <summary>Moves by _vDir every _onceLeanTime seconds until it leaves the camera's view, then destroys it.
    /// An interactive object is spawned outside and flies in, so it goes only after it has been seen.</summary>
    public static int MoveWithDirAutoDestoryWhenOutScreen(GameObject m_gameObject, Camera camera, Vector3 _vDir, float _onceLeanTime, bool _isInteractive)
    {
        bool seen = !_isInteractive;
        int id = 0;
        id = LeanTween.value(m_gameObject, 0f, 1f, _onceLeanTime).setRepeat(-1).setOnUpdate((float k) =>
        {
            m_gameObject.transform.position += _vDir * (Time.deltaTime / _onceLeanTime);
            Vector3 v = camera.WorldToViewportPoint(m_gameObject.transform.position);
            bool inside = v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1;
            seen |= inside;
            if (seen && !inside)
            {
                LeanTween.cancel(id);
                UnityEngine.Object.Destroy(m_gameObject);
            }
        }).uniqueId;
        return id;
    }

    /// <summary>Flies to pathPoint on an arc, starting at baseSpeed and gaining plusSpeed each second.</summary>
    public static int MoveWithBezier(GameObject _gameTarget, Vector3 pathPoint, float baseSpeed, float plusSpeed, Action _doneFunc = null)
    {
        Vector3 from = _gameTarget.transform.position;
        float dist = Vector3.Distance(from, pathPoint);
        Vector3 control = (from + pathPoint) / 2 + Vector3.up * (dist / 2);
        // The time to cover dist from baseSpeed at plusSpeed per second squared.
        float time = plusSpeed > 0 ? (Mathf.Sqrt(baseSpeed * baseSpeed + 2 * plusSpeed * dist) - baseSpeed) / plusSpeed : dist / baseSpeed;
        return LeanTween.value(_gameTarget, 0f, time, time).setOnUpdate((float t) =>
        {
            float u = dist > 0 ? Mathf.Clamp01((baseSpeed * t + plusSpeed * t * t / 2) / dist) : 1;
            _gameTarget.transform.position = (1 - u) * (1 - u) * from + 2 * (1 - u) * u * control + u * u * pathPoint;
        }).setOnComplete(_doneFunc).uniqueId;
    }

    /// <summary>Destroys obj after time seconds, or only deactivates it when setInactive.</summary>
    public static int DelayDestory(float time, GameObject obj, bool setInactive = false)
    {
        return LeanTween.delayedCall(obj, time, () =>
        {
            if (setInactive)
            {
                obj.SetActive(false);
            }
            else
            {
                UnityEngine.Object.Destroy(obj);
            }
        }).uniqueId;
    }
}
