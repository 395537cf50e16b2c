/*
 * Logs in through the Facebook SDK and reads the user's name or email. Login keeps one callback
 * and arms a LeanTween timeout. The SDK's answer and the timeout both go through Report, which
 * cancels the timer and clears the callback, so each login reports once.
 */
using System;
using System.Collections.Generic;
using CommonTool;
using Facebook.Unity;

namespace AdSdkGroup
{
    /// <summary>
    /// Login through the Facebook SDK.
    /// </summary>
    public class FBLoginCtr : BaseLoginCtr
    {
        /// <summary>
        /// Callback of the pending login; null once a report has used it.
        /// </summary>
        private OnLoginCmp loginCmp;
        /// <summary>
        /// Id of the pending timeout tween, cancelled by any report or by a new Login.
        /// </summary>
        private int timer;

        public override void Init(Action onCmp, LoginSdkId id)
        {
            // When the SDK is already initialized, onCmp runs at once, before Init returns.
            if (FB.IsInitialized)
            {
                InitCmp(onCmp);
            }
            else
            {
                FB.Init(() => InitCmp(onCmp));
            }
        }

        private void InitCmp(Action onCmp)
        {
            if (onCmp != null)
            {
                onCmp();
            }
        }

        public override void Login(OnLoginCmp loginCmp, float timeout, string userId, string password)
        {
            LeanTween.cancel(timer);
            this.loginCmp = loginCmp;
            // The timeout reports with no user id or token: with timeout 10, timeout is reported
            // after 10 seconds unless the SDK answered first.
            timer = LeanTween.delayedCall(timeout, () => Report(LoginState.timeout, null, null)).id;
            FB.LogInWithReadPermissions(new List<string> { "public_profile", "email" }, OnLogin);
        }

        private void OnLogin(ILoginResult result)
        {
            // Cancelled is checked before Error, so a cancelled login reports cancel even if an
            // error text is set.
            if (result.Cancelled)
            {
                Report(LoginState.cancel, null, null);
            }
            else if (!string.IsNullOrEmpty(result.Error))
            {
                Log.err("fb login error:" + result.Error);
                Report(LoginState.fail, null, null);
            }
            else
            {
                // On success the callback gets the Facebook user id and the access token string.
                Report(LoginState.success, result.AccessToken.UserId, result.AccessToken.TokenString);
            }
        }

        // The first of the answer and the timeout reports; the later one finds no callback.
        private void Report(LoginState state, string userId, string token)
        {
            LeanTween.cancel(timer);
            OnLoginCmp cmp = loginCmp;
            loginCmp = null;
            if (cmp != null)
            {
                cmp(state, userId, token);
            }
        }

        public override void logOut()
        {
            FB.LogOut();
        }

        public override void ReqUserInfo(UserInfoEnum key, Action<UserInfoEnum, object> userInfoCmp)
        {
            // Any key other than userName asks for the email field.
            string field = key == UserInfoEnum.userName ? "name" : "email";
            FB.API("/me?fields=" + field, HttpMethod.GET, result =>
            {
                object value = null;
                // On error, or when the answer lacks the field, value stays null and the callback
                // still runs with it.
                if (string.IsNullOrEmpty(result.Error))
                {
                    result.ResultDictionary.TryGetValue(field, out value);
                }
                else
                {
                    Log.err("fb user info error:" + result.Error);
                }
                if (userInfoCmp != null)
                {
                    userInfoCmp(key, value);
                }
            });
        }
    }
}
