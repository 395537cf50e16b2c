/*
 * Registers, for each listed C# type, its wrap class's __Register method with the translator,
 * which defers the registration until Lua first needs that type. Init has to run against the
 * translator before Lua scripts use these types through their wraps.
 */
using System;

namespace XLua.CSObjectWrap
{
    public static class XLuaGenAutoRegister
    {
        public static void Init(ObjectTranslator translator)
        {
            // Each entry pairs a type with its own wrap. A type and wrap that do not match would
            // expose the wrong members to Lua.
            translator.DelayWrapLoader(typeof(LuaCallCsList), LuaCallCsListWrap.__Register);
            translator.DelayWrapLoader(typeof(LeanTweenType), LeanTweenTypeWrap.__Register);
            translator.DelayWrapLoader(typeof(TweenAction), TweenActionWrap.__Register);
            translator.DelayWrapLoader(typeof(live2d.framework.L2DModelMatrix), live2dframeworkL2DModelMatrixWrap.__Register);
            translator.DelayWrapLoader(typeof(live2d.framework.L2DMotionManager), live2dframeworkL2DMotionManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(live2d.framework.L2DPhysics), live2dframeworkL2DPhysicsWrap.__Register);
            translator.DelayWrapLoader(typeof(live2d.framework.L2DPose), live2dframeworkL2DPoseWrap.__Register);
            translator.DelayWrapLoader(typeof(LeanTweenExt), LeanTweenExtWrap.__Register);
            // These wraps let Lua reach MouseAgent.Init and LuaUpdateManager's Singleton and
            // InitLua, passing its own functions as the delegates.
            translator.DelayWrapLoader(typeof(MouseAgent), MouseAgentWrap.__Register);
            translator.DelayWrapLoader(typeof(CollisionAgent), CollisionAgentWrap.__Register);
            translator.DelayWrapLoader(typeof(Collision2DAgent), Collision2DAgentWrap.__Register);
            translator.DelayWrapLoader(typeof(ModelAssetManager), ModelAssetManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(ModelAsset), ModelAssetWrap.__Register);
            translator.DelayWrapLoader(typeof(HttpHelper), HttpHelperWrap.__Register);
            translator.DelayWrapLoader(typeof(LuaSocketManager), LuaSocketManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(LuaUpdateManager), LuaUpdateManagerWrap.__Register);
        }
    }
}
