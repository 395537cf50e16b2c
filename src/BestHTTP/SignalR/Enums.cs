/*
 * Connection callback signatures and enums for SignalR: protocol version, the kinds of request a
 * connection makes, transport choices, and server message kinds. Every connection delegate
 * receives the Connection that raised it.
 */
using System;

using BestHTTP.Extensions;
using BestHTTP.JSON;
using BestHTTP.SignalR.Hubs;
using BestHTTP.SignalR.Messages;
using BestHTTP.SignalR.Transports;

namespace BestHTTP.SignalR
{
    public delegate void OnStateChanged(Connection connection, ConnectionStates oldState, ConnectionStates newState);
    /// <summary>
    /// The handler gets the HTTPRequest together with its RequestTypes value, so it can treat each
    /// kind of request differently.
    /// </summary>
    public delegate void OnPrepareRequestDelegate(Connection connection, HTTPRequest req, RequestTypes type);
    public delegate void OnConnectedDelegate(Connection connection);
    public delegate void OnClosedDelegate(Connection connection);
    public delegate void OnNonHubMessageDelegate(Connection connection, object data);
    public delegate void OnErrorDelegate(Connection connection, string error);

    /// <summary>
    /// Stored as a byte. Members count up from 0, so Protocol_2_2 is 2.
    /// </summary>
    public enum ProtocolVersions : byte
    {
        Protocol_2_0,
        Protocol_2_1,
        Protocol_2_2
    }

    public enum RequestTypes
    {
        Negotiate,
        Connect,
        Start,
        Poll,
        Send,
        Reconnect,
        Abort,
        Ping,
    }

    public enum TransportTypes
    {
        WebSocket,
        ServerSentEvents,
        LongPoll,
    }

    public enum MessageTypes
    {
        KeepAlive,
        Data,
        Multiple,
        Result,
        Failure,
        MethodCall,
        Progress,
    }
}
