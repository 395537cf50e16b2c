/*
 * Forwards Unity's Update, LateUpdate and FixedUpdate to the three delegates that InitLua stores,
 * on one lazily created component. Until InitLua runs, or when a delegate is null, that phase does
 * nothing, and a later InitLua call replaces all three delegates.
 */
using System;
using UnityEngine;

/// <summary>
/// Calls Lua's update, late update and fixed update functions every frame.
/// </summary>
public class LuaUpdateManager : MonoBehaviour
{
    private static LuaUpdateManager mSingleton;

    public static LuaUpdateManager Singleton
    {
        get
        {
            // Unity's == also treats a destroyed component as null, so a destroyed manager is
            // rebuilt here, but it has no delegates until InitLua is called again.
            if (mSingleton == null)
            {
                var go = new GameObject("LuaUpdateManager");
                DontDestroyOnLoad(go);
                mSingleton = go.AddComponent<LuaUpdateManager>();
            }
            return mSingleton;
        }
    }

    private Action updateHandle;
    private Action lateUpdateHandle;
    private Action fixedUpdateHandle;

    public void InitLua(Action updateHandle, Action lateUpdateHandle, Action fixedUpdateHandle)
    {
        this.updateHandle = updateHandle;
        this.lateUpdateHandle = lateUpdateHandle;
        this.fixedUpdateHandle = fixedUpdateHandle;
    }

    private void Update()
    {
        if (updateHandle != null)
        {
            updateHandle();
        }
    }

    private void LateUpdate()
    {
        if (lateUpdateHandle != null)
        {
            lateUpdateHandle();
        }
    }

    private void FixedUpdate()
    {
        if (fixedUpdateHandle != null)
        {
            fixedUpdateHandle();
        }
    }
}
