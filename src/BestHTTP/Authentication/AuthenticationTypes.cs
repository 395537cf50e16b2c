/*
 * Names the HTTP authentication scheme. Unknown comes first, so it is the default.
 */
namespace BestHTTP.Authentication
{
    public enum AuthenticationTypes
    {
        Unknown,
        Basic,
        Digest
    }
}
