/*
 * Moves a car along a list of waypoints with LeanTween, one tween per point, each chaining to the
 * next when it completes. A static count per CarType, shared by all instances, caps how many cars
 * of that type are on a path at once. Play reserves a slot and finishing the path releases it. The
 * car can be destroyed when it is refused or when it is done.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MoveCarParam
{
    public Vector3 pos;
    public GameObject showObj;
}

public class MoveCarByPath : MonoBehaviour
{
    public List<MoveCarParam> points = new List<MoveCarParam>();
    public int CarType = 1;
    public int maxCarPathCount = 10;
    public float speed = 1.0f;
    public bool destoryOnOver = true;
    public bool cacheOnDestory = true;
    public float randomX = 0.0f;
    public float randomY = 0.0f;
    public float randomZ = 0.0f;

    private static Dictionary<int, int> curCarPathCount = new Dictionary<int, int>();
    private int curIndex = 0;

    public void Play()
    {
        if (!curCarPathCount.ContainsKey(CarType))
        {
            curCarPathCount[CarType] = 0;
        }
        // At most maxCarPathCount cars of a type move at once.
        if (curCarPathCount[CarType] >= maxCarPathCount)
        {
            if (destoryOnOver)
            {
                LeanTween.cancel(this.gameObject);
                ResHelper.DestroyGameObjectNoRef(this.gameObject, cacheOnDestory);
            }
            return;
        }
        curCarPathCount[CarType]++;
        LeanTween.cancel(this.gameObject);
        // Set to -1 because startPlay increments first, so the first leg targets point 0.
        curIndex = -1;
        // Keeps the duration division in startPlay from dividing by zero or going negative.
        speed = Mathf.Max(0.0001f, speed);
        startPlay();
    }

    private void startPlay()
    {
        curIndex++;
        if (curIndex >= points.Count)
        {
            curCarPathCount[CarType]--;
            if (destoryOnOver)
            {
                LeanTween.cancel(this.gameObject);
                ResHelper.DestroyGameObjectNoRef(this.gameObject, cacheOnDestory);
            }
            return;
        }
        for (int i = 0; i < points.Count; i++)
        {
            // Every point needs a showObj, and only the current target's object stays visible.
            points[i].showObj.SetActive(false);
        }
        points[curIndex].showObj.SetActive(true);
        Vector3 pos = points[curIndex].pos;
        pos.x = pos.x + UnityEngine.Random.Range(-randomX, randomX);
        pos.y = pos.y + UnityEngine.Random.Range(-randomY, randomY);
        pos.z = pos.z + UnityEngine.Random.Range(-randomZ, randomZ);
        // The duration comes from distance at constant speed, so 10 units at speed 2 gives 5
        // seconds.
        float t = (pos - transform.position).magnitude / speed;
        LeanTween.move(this.gameObject, pos, t).setOnComplete(startPlay);
    }
}
