/*
 * Routes error and info messages to Unity's console through Debug.
 */
using UnityEngine;

namespace CommonTool
{
    public static class Log
    {
        public static void err(string msg)
        {
            Debug.LogError(msg);
        }

        public static void log(string msg)
        {
            Debug.Log(msg);
        }
    }
}
