/*
 * Routes login-SDK calls through one lazily created LoginManager instance that holds a single
 * BaseLoginCtr. InitSdk picks the controller by LoginSdkId, and Login, LogOut and ReqUserInfo
 * forward to it, so InitSdk must run first. InitAndLogin chains the two by logging in from the
 * init-complete callback.
 */
using System;

namespace AdSdkGroup
{
    //初始化和账户管理
    public class LoginManager
    {
        private static LoginManager mSingleton;

        public static LoginManager Singleton
        {
            get
            {
                if (mSingleton == null)
                {
                    mSingleton = new LoginManager();
                }

                return mSingleton;
            }
        }
 
        public BaseLoginCtr ctr;

        public void InitAndLogin(LoginSdkId id, OnLoginCmp loginCmp, int timeout = 10,string userId = null,string password = null)
        {
            InitSdk(id, () =>
            {
                Login(loginCmp, timeout,userId,password);
            });
        }

        public void InitSdk(LoginSdkId id,Action onCmp)
        {
            // Cleared first so that a later InitSdk with an id that builds no controller leaves
            // every forwarding method inert instead of reaching the old controller.
            ctr = null;
            //初始化SDK
            switch (id)
            {   
                case LoginSdkId.fb:
                    ctr = new FBLoginCtr();
                    break;
                // For local, dev and gp no controller is made, so onCmp is never invoked and
                // InitAndLogin never calls loginCmp.
                case LoginSdkId.local:
                    break;
                case LoginSdkId.dev:
                    break;
                case LoginSdkId.gp:
                    break;
            }

            if (ctr != null)
            {
                ctr.Init(onCmp, id);
            }
        }

        public void Login(OnLoginCmp loginCmp, float timeout = 10,string userId = null,string password = null)
        {
            if (ctr != null)
            {
                ctr.Login(loginCmp, timeout,userId,password);
            }
        }

        public virtual void LogOut(Action logOut)
        {
            if (ctr != null)
            {
                ctr.logOut();
                // The callback runs only when a controller exists.
                if (logOut != null)
                {
                    logOut();
                }
            }
        }
        
        public void ReqUserInfo(UserInfoEnum key, Action<UserInfoEnum,object> userInfoCmp = null)
        {
            if (ctr != null)
            {
                ctr.ReqUserInfo(key, userInfoCmp);
            }
        }
    }
}
