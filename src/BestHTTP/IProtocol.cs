using BestHTTP.Connections;

namespace BestHTTP
{
    /// <summary>
    /// HandleEvents is polled every update; callers stop using an instance once IsClosed is true.
    /// </summary>
    public interface IProtocol
    {
        /// <summary>
        /// True if the protocol closed and should not be used any more.
        /// 
        /// Implementers must return True only when its properly closed manually
        /// </summary>
        bool IsClosed { get; }

        /// <summary>
        /// Called every update
        /// </summary>
        void HandleEvents();
    }
    
}
