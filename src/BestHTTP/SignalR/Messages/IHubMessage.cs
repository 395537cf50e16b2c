/*
 * Messages that carry an unsigned 64-bit invocation id.
 */
using System;

namespace BestHTTP.SignalR.Messages
{
    public interface IHubMessage
    {
        UInt64 InvocationId { get; }
    }
}
