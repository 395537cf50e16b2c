/*
 * Checks the Facebook login path of LoginManager, with the account read from the
 * FACEBOOK_TEST_ACCOUNT variable as id, name and email. The Login helper resets the loop, logs in,
 * runs 2 s and returns every callback it saw. Each test therefore starts from a logged-in session
 * or a failed login.
 */
using System;
using System.Collections.Generic;
using AdSdkGroup;
using Facebook.Unity;
using UnityEngine;
using Xunit;

public class LoginTests
{
    const string Account = "1017,Ann Lee,ann@example.org";

    static List<(LoginState state, string id, string token)> Login(string account, int timeout = 10)
    {
        EngineLoop.Reset();
        Environment.SetEnvironmentVariable("FACEBOOK_TEST_ACCOUNT", account);
        var calls = new List<(LoginState, string, string)>();
        LoginManager.Singleton.InitAndLogin(LoginSdkId.fb, (s, id, token) => calls.Add((s, id, token)), timeout);
        EngineLoop.Run(2);
        return calls;
    }

    [Theory]
    [InlineData(Account, 10, LoginState.success)]
    [InlineData(null, 10, LoginState.cancel)]
    [InlineData(Account, 0, LoginState.timeout)]
    public void FacebookLoginReportsOnce(string account, int timeout, LoginState expected)
    {
        // A missing account gives a cancel and a zero timeout gives a timeout. Either way the
        // callback comes exactly once, and only success carries the id 1017 and a token.
        var call = Assert.Single(Login(account, timeout));
        Assert.Equal(expected, call.state);
        bool success = expected == LoginState.success;
        Assert.Equal(success ? "1017" : null, call.id);
        Assert.Equal(success, !string.IsNullOrEmpty(call.token));
    }

    [Fact]
    public void UserInfoIsTheAccountsNameAndEmail()
    {
        Login(Account);
        var info = new Dictionary<UserInfoEnum, object>();
        LoginManager.Singleton.ReqUserInfo(UserInfoEnum.userName, (k, v) => info[k] = v);
        LoginManager.Singleton.ReqUserInfo(UserInfoEnum.userEmail, (k, v) => info[k] = v);
        EngineLoop.Run(2);
        Assert.Equal("Ann Lee", info[UserInfoEnum.userName]);
        Assert.Equal("ann@example.org", info[UserInfoEnum.userEmail]);
    }

    [Fact]
    public void LogOutSignsOut()
    {
        Login(Account);
        Assert.True(FB.IsLoggedIn);
        LoginManager.Singleton.LogOut(null);
        Assert.False(FB.IsLoggedIn);
    }

    [Theory]
    [InlineData(LoginSdkId.local)]
    [InlineData(LoginSdkId.dev)]
    [InlineData(LoginSdkId.gp)]
    public void OtherSdksHaveNoControllerAndDoNothing(LoginSdkId id)
    {
        Login(Account);
        bool called = false;
        LoginManager.Singleton.InitSdk(id, () => called = true);
        Assert.Null(LoginManager.Singleton.ctr);
        LoginManager.Singleton.Login((s, u, t) => called = true);
        LoginManager.Singleton.ReqUserInfo(UserInfoEnum.userName, (k, v) => called = true);
        LoginManager.Singleton.LogOut(null);
        // 11 s is past the 10 s timeout used elsewhere, so a late callback from any of these calls
        // would show up.
        EngineLoop.Run(11);
        Assert.False(called);
        // The Facebook session from Login is left alone by the other SDK's logout.
        Assert.True(FB.IsLoggedIn);
    }
}
