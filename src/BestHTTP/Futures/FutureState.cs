namespace BestHTTP.Futures
{
    /// <summary>
    /// Possible states of a Future.
    /// </summary>
    public enum FutureState
    {
        /// <summary>
        /// Pending means that the Future expecting background processing.
        /// </summary>
        Pending,
        /// <summary>
        /// Future collects values.
        /// </summary>
        Processing,
        /// <summary>
        /// The Future complete stage.
        /// </summary>
        Success,
        /// <summary>
        /// The Future completed as an error stage.
        /// </summary>
        Error
    }
}
