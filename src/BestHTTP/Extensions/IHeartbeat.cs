/*
 * Contract for objects that receive a TimeSpan on each heartbeat update.
 */
using System;
using System.Runtime.CompilerServices;

using UnityEngine;

namespace BestHTTP.Extensions
{
    public interface IHeartbeat
    {
        void OnHeartbeatUpdate(TimeSpan dif);
    }
}
