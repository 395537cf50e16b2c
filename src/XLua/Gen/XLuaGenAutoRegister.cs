using System;

namespace XLua.CSObjectWrap
{
    public static class XLuaGenAutoRegister
    {
        public static void Init(ObjectTranslator translator)
        {
            translator.DelayWrapLoader(typeof(LuaCallCsList), LuaCallCsListWrap.__Register);
            translator.DelayWrapLoader(typeof(LeanTweenType), LeanTweenTypeWrap.__Register);
            translator.DelayWrapLoader(typeof(TweenAction), TweenActionWrap.__Register);
            translator.DelayWrapLoader(typeof(live2d.framework.L2DModelMatrix), live2dframeworkL2DModelMatrixWrap.__Register);
            translator.DelayWrapLoader(typeof(live2d.framework.L2DMotionManager), live2dframeworkL2DMotionManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(live2d.framework.L2DPhysics), live2dframeworkL2DPhysicsWrap.__Register);
            translator.DelayWrapLoader(typeof(live2d.framework.L2DPose), live2dframeworkL2DPoseWrap.__Register);
        }
    }
}
