namespace BestHTTP.Decompression.Zlib
{
    enum BlockState
    {
        NeedMore = 0,        // block not completed, need more input or more output
        BlockDone,           // block flush performed
        FinishStarted,       // finish started, need only more output at next deflate
        FinishDone           // finish done, accept no more input or output
    }

    /// <summary>
    /// Store copies data without compressing; Fast and Slow trade speed against compression ratio.
    /// </summary>
    enum DeflateFlavor
    {
        Store,
        Fast,
        Slow
    }
}
