// The type lists that xLua's generator reads: the types Lua calls (each gets a wrapper) and the
// delegate types that Lua functions become when C# calls them.
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

public static class LuaCallCsList
{
    [LuaCallCSharp]
    public static List<Type> LuaCallCSharp = new List<Type>()
    {
        typeof(LuaCallCsList),
        typeof(LeanTweenType),
        typeof(TweenAction),
        typeof(live2d.framework.L2DModelMatrix),
        typeof(live2d.framework.L2DMotionManager),
        typeof(live2d.framework.L2DPhysics),
        typeof(live2d.framework.L2DPose),
        typeof(LeanTweenExt),
        typeof(MouseAgent),
        typeof(CollisionAgent),
        typeof(Collision2DAgent),
        typeof(ModelAssetManager),
        typeof(ModelAsset),
        typeof(HttpHelper),
        typeof(LuaSocketManager),
        typeof(LuaUpdateManager),
    };

    [CSharpCallLua]
    public static List<Type> CSharpCallLua = new List<Type>()
    {
        typeof(Action),
        typeof(Action<float>),
        typeof(Action<int, string>),
        typeof(Action<int, byte[]>),
        typeof(Action<Vector3>),
        typeof(Action<GameObject>),
        typeof(RepeatCallAction),
        typeof(Action<GameObject, Collision>),
        typeof(Action<GameObject, Collision2D>),
    };
}
