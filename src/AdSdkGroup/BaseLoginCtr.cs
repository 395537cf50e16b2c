using System;

namespace AdSdkGroup
{
    /// <summary>
    /// Base of the login controllers, one per login SDK.
    /// </summary>
    public abstract class BaseLoginCtr
    {
        public abstract void Init(Action onCmp, LoginSdkId id);

        public abstract void Login(OnLoginCmp loginCmp, float timeout, string userId, string password);

        public abstract void logOut();

        public abstract void ReqUserInfo(UserInfoEnum key, Action<UserInfoEnum, object> userInfoCmp);
    }
}
