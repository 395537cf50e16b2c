/*
 * Lifecycle states of a SignalR connection. Initial is first, so it is the default.
 */
namespace BestHTTP.SignalR
{
    /// <summary>
    /// SignalR connection states.
    /// </summary>
    public enum ConnectionStates
    {
        Initial,
        Authenticating,
        Negotiating,
        Connecting,
        Connected,
        Reconnecting,
        Closed
    }
}
