/*
 * Callback signatures for a future's value, its error, and the future itself.
 */
using System;
namespace BestHTTP.Futures
{
    public delegate void FutureValueCallback<T>(T value);
    public delegate void FutureErrorCallback(Exception error);
    public delegate void FutureCallback<T>(IFuture<T> future);
}
