// Stand-in for the Facebook SDK for Unity (Facebook.Unity): init, login with read permissions,
// log out and the Graph API's /me. No network is reached. The account is the one that the
// environment variable FACEBOOK_TEST_ACCOUNT names as "id,name,email"; without it a login is
// cancelled. A login or an API call answers one simulated second after the request; each login
// gives a new token.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET,
        POST,
        DELETE,
    }

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IGraphResult : IResult
    {
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string TokenString { get; internal set; }
        public string UserId { get; internal set; }
    }

    internal class Result : ILoginResult, IGraphResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public IDictionary<string, object> ResultDictionary { get; set; } = new Dictionary<string, object>();
        public AccessToken AccessToken { get; set; }
    }

    public static class FB
    {
        public const string AccountVariable = "FACEBOOK_TEST_ACCOUNT";
        public const float AnswerTime = 1f;

        private static Dictionary<string, object> profile;

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn
        {
            get { return AccessToken.CurrentAccessToken != null; }
        }

        public static void Init(InitDelegate onInitComplete)
        {
            IsInitialized = true;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        /// <summary>Signs in the account of FACEBOOK_TEST_ACCOUNT one simulated second later.</summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            LeanTween.delayedCall(AnswerTime, () =>
            {
                var result = new Result();
                string account = Environment.GetEnvironmentVariable(AccountVariable);
                string[] parts = string.IsNullOrEmpty(account) ? null : account.Split(',');
                if (parts == null)
                {
                    result.Cancelled = true;
                }
                else if (parts.Length != 3)
                {
                    result.Error = AccountVariable + " is not \"id,name,email\"";
                }
                else
                {
                    profile = new Dictionary<string, object> { { "id", parts[0] }, { "name", parts[1] }, { "email", parts[2] } };
                    result.AccessToken = new AccessToken { UserId = parts[0], TokenString = Guid.NewGuid().ToString("N") };
                    AccessToken.CurrentAccessToken = result.AccessToken;
                }
                if (callback != null)
                {
                    callback(result);
                }
            });
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
            profile = null;
        }

        /// <summary>Answers the signed-in user's fields that the query's "fields=" lists (id and name by default).</summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            LeanTween.delayedCall(AnswerTime, () =>
            {
                var result = new Result();
                int at = query.IndexOf("fields=");
                var fields = at < 0 ? new[] { "id", "name" } : query.Substring(at + 7).Split(',');
                if (profile == null)
                {
                    result.Error = "not logged in";
                }
                else
                {
                    foreach (var f in fields.Where(profile.ContainsKey))
                    {
                        result.ResultDictionary[f] = profile[f];
                    }
                }
                if (callback != null)
                {
                    callback(result);
                }
            });
        }
    }
}
