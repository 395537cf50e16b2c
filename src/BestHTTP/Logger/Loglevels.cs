using System;

namespace BestHTTP.Logger
{
    /// <summary>
    /// Specifies the highest verbosity the HTTPManager uses.
    /// </summary>
    public enum Loglevels : byte
    {
        /// <summary>
        /// Shows all log
        /// </summary>
        All = 0,

        /// <summary>
        /// Log at least Information, Warning, Error, Exception logs.
        /// </summary>
        Information = 1,

        /// <summary>
        /// Log at least Warning, Error, Exception logs.
        /// </summary>
        Warning = 2,

        /// <summary>
        /// Log at least Error, Exception logs.
        /// </summary>
        Error = 3,

        /// <summary>
        /// Log at least Exceptions.
        /// </summary>
        Exception = 4,

        /// <summary>
        /// Don't log anything.
        /// </summary>
        None = 5,
    }
}
