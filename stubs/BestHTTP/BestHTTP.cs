// Stand-in for the BestHTTP library: empty types, named only in the signatures of the
// project's BestHTTP files; no member of theirs is called.
namespace BestHTTP
{
    public class HTTPRequest { }
    public class HTTPResponse { }
    public class ConnectionBase { }
}

namespace BestHTTP.Connections { }
namespace BestHTTP.JSON { }
namespace BestHTTP.Timings { }

namespace BestHTTP.Futures
{
    public interface IFuture<T> { }
}

namespace BestHTTP.ServerSentEvents
{
    public class EventSource { }
    public class Message { }
}

namespace BestHTTP.SignalR
{
    public class Connection { }
}

namespace BestHTTP.SignalR.Hubs
{
    public class Hub { }
}

namespace BestHTTP.SignalR.Messages
{
    public struct ClientMessage { }
    public class ResultMessage { }
    public class FailureMessage { }
    public class MethodCallMessage { }
    public class ProgressMessage { }
}

namespace BestHTTP.SignalR.Transports
{
    public class TransportBase { }
    public enum TransportStates { }
}

namespace BestHTTP.SignalR.Authentication
{
    public interface IAuthenticationProvider { }
}
