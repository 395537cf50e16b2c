/*
 * Option enums for zlib streams: stream format, compression strategy, direction and flush
 * behaviour.
 */
namespace BestHTTP.Decompression.Zlib
{
    internal enum ZlibStreamFlavor { ZLIB = 1950, DEFLATE = 1951, GZIP = 1952 }

    public enum CompressionStrategy
    {
        Default = 0,
        Filtered = 1,
        HuffmanOnly = 2,
    }

    public enum CompressionMode
    {
        Compress = 0,
        Decompress = 1,
    }

    public enum FlushType
    {
        None = 0,
        /// <summary>
        /// Members after None count up implicitly, so Partial is 1 and Finish is 4.
        /// </summary>
        Partial,
        Sync,
        Full,
        Finish,
    }
}
