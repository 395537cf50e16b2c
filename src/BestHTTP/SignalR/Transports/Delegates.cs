/*
 * Callback that receives a transport along with its previous and new state.
 */
using BestHTTP.SignalR.Transports;

namespace BestHTTP.SignalR.Transports
{
    public delegate void OnTransportStateChangedDelegate(TransportBase transport, TransportStates oldState, TransportStates newState);
}
