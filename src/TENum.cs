/*
 * Game-wide enums, delegates and event id constants. They cover ad id kinds and SDK choice, ad
 * load states, Vungle options, resource kinds and loading state, input callbacks, UI layer
 * ordering and socket state. A general event callback keyed by integer ids is also declared here.
 */
using System;
using UnityEngine;

public enum AdIdTypeEnum
{
    appId,
    banner,
    interstitial,
    reward,
    native,
    nativeBanner
}

/// <summary>
/// Invalid is 0, so an uninitialised value reads as Invalid. Mediation is 5.
/// </summary>
public enum AdSDkTypeEnum
{
    Invalid = 0,

    GP = 1,
    FB = 2,
    Vungle = 3,
    Unity = 4,

    Mediation = 5
};

public enum AdLoadState
{
    notLoad,
    loading,
    loadSuccess
}

public enum VungleAdOrientation
{
    AutoRotate = 0,
    MatchVideo = 1
}

/// <summary>
/// None is -1 so that Male keeps the value 0. This makes Male, not None, the default of an
/// uninitialised VungleGender.
/// </summary>
public enum VungleGender
{
    None = -1,
    Male = 0,
    Female = 1
}

public enum ResourceType
{
    None = 0,
    Model,          //FairyGUI描述人物骨骼纹理信息
    Audio,          //FairyGUI描述音频
    Effect,         //FairyGUI描述特效
    Texture,        //FairyGUI描述纹理
    SceneObject,    //地图对象
    AnimationClip,  //一般动画
    StandMaterial,  //材质
    Mesh,           //网格
}

public enum ResLoadingState
{
    LOADSTATE_UNLOADED,     //未加载
    LOADSTATE_LOADING,      //正在加载中
    LOADSTATE_LOADED,       // 成功加载       
}

public delegate void ZoomCallback(float zoomValue, float deltaTime);

public delegate void MouseCallback(int id, Vector2 mousePos, float xAxisValue, float yAxisValue, float deltaTime);

public delegate void MouseDownCallback(int id, Vector2 mousePos);

public delegate void MouseUpCallback(int id, Vector2 mousePos);

public delegate void KeyCallback(KeyCode key);

public delegate void KeyDownCallback(KeyCode key);

/// <summary>
/// The XLua LuaCallCSharp attribute marks this enum for access from Lua. GenFlag.No is passed to it
/// as written.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public enum UILayer
{
    Bottom,
    MainUI,
    HUD,
    HUD1,
    Popup,
    Notice,
    Guide,
    Loading,
    God,
};

/// <summary>
/// 网络连接状态
/// </summary>
[System.Serializable]
public enum SocketState
{
    UnConnect,
    Connecting,
    Sucess,
    Error,
    Disconnect
};

/// <summary>
/// A handler receives an integer event id, such as one from EventID, and an untyped parameter that
/// it must cast itself.
/// </summary>
public delegate void EventAction(int evtId, System.Object para);

/// <summary>
/// Ids are grouped in ranges: network events from 0, resource downloads from 100, and window and
/// SDK events from 1000. Any new id must not reuse an existing value.
/// </summary>
public static class EventID
{
    public const int OnNetConnect = 0;
    public const int OnNetConnectErr = 1;
    public const int OnNetDisConnect = 2;
    public const int OnNetworkStateChange = 10;

    public const int OnBeginDownloadResFiles = 100;
    public const int OnResFileDownloaded = 101;
    public const int OnResFileDownloading = 102;

    public const int WindowOpen = 1000;
    public const int GuideOnWindowOpen = 1001;
    public const int WindowClose = 1002;
    public const int GuideOnWindowClose = 1003;
    public const int QuickSDKInitCMP = 1004;
    public const int QuickSDKInitFail = 1005;
    public const int QuickSDKLoginCMP = 1006;
    public const int QuickSDKLoginFail = 1007;
    public const int QuickSDKLogoutCMP = 1008;
}

public delegate bool RepeatCallAction();

public delegate void OnUITouchCallBack(FairyGUI.GObject ui);
