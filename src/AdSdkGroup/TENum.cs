/*
 * Enums and callback signatures for login and in-app purchase code: store and login platform ids,
 * login and purchase outcome states, and the delegates that report them.
 */
using GameDependent.ThridSdk;

namespace AdSdkGroup
{
    public enum UserInfoEnum
    {
        userName = 0,
        userEmail = 1,
    }

    public enum IAPSDKType
    {
        AppStore = 1,
        GooglePlay = 2,
        WeiXin = 3,
        ZhiFuBao = 4,
    }

    /// <summary>
    /// Values are explicit, so compare by value, never by position.
    /// </summary>
    public enum LoginSdkId
    {
        local = 0,
        fb = 1,
        dev = 2,
        gp = 3,
    }

    public enum LoginState
    {
        invalid = 0,
        logining = 1,
        success = 2,
        fail = 3,
        timeout = 4,
        cancel = 5,
    }

    /// <summary>
    /// No member has the value 0, so an uninitialised PurchaseState holds a value with no name.
    /// </summary>
    public enum PurchaseState
    {
        purchasing = 1,
        success = 2,
        fail = 3,
        timeout = 4,
        cancel = 5,
    }

    public delegate void OnLoginCmp(LoginState state, string userId, string token);

    /// <summary>
    /// This returns a bool, so the handler sends an answer back to the code that invoked it.
    /// </summary>
    public delegate bool PurchaseResult(string productId, OrderItem order, PurchaseState state);
}
