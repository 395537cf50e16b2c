namespace BestHTTP.SignalRCore
{
    /// <summary>
    /// SignalR Core connection states.
    /// </summary>
    public enum ConnectionStates
    {
        /// <summary>
        /// Separate from BestHTTP.SignalR.ConnectionStates: it has CloseInitiated and lacks
        /// Connecting and Reconnecting.
        /// </summary>
        Initial,
        Authenticating,
        Negotiating,
        Connected,
        CloseInitiated,
        Closed
    }
}
