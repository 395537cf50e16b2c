/*
 * State and event callback signatures for a server-sent events source. Each delegate receives the
 * EventSource that raised it.
 */
namespace BestHTTP.ServerSentEvents
{
    public enum States
    {
        Initial,

        Connecting,

        Open,

        Retrying,

        Closing,

        Closed
    }

    /// <summary>
    /// The handler gets both the old and the new state, so it can react to specific transitions
    /// such as Open to Retrying.
    /// </summary>
    public delegate void OnStateChangedDelegate(EventSource eventSource, States oldState, States newState);
    public delegate void OnGeneralEventDelegate(EventSource eventSource);
    public delegate void OnEventDelegate(EventSource eventSource, Message message);
    public delegate void OnMessageDelegate(EventSource eventSource, Message message);
    public delegate void OnErrorDelegate(EventSource eventSource, string error);
    public delegate bool OnRetryDelegate(EventSource eventSource);
}
