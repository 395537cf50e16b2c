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
            translator.DelayWrapLoader(typeof(HttpHelper), HttpHelperWrap.__Register);
            translator.DelayWrapLoader(typeof(LuaSocketManager), LuaSocketManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(LuaUpdateManager), LuaUpdateManagerWrap.__Register);
        }
    }
}
