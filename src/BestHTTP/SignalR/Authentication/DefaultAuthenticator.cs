/*
 * Callbacks that report an authentication provider's success, or its failure with a reason string.
 */
using BestHTTP.JSON;

namespace BestHTTP.SignalR.Authentication
{
    public delegate void OnAuthenticationSuccededDelegate(IAuthenticationProvider provider);
    public delegate void OnAuthenticationFailedDelegate(IAuthenticationProvider provider, string reason);
}
