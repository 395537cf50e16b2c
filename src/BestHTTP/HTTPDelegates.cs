/*
 * Callback signatures for HTTP request events: sending headers, redirection, upload and download
 * progress, header enumeration, completion, and connection recycling.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

using BestHTTP.Logger;
using BestHTTP.Timings;
using BestHTTP.SignalR;

namespace BestHTTP
{
    internal delegate void HTTPConnectionRecycledDelegate(ConnectionBase conn);
    public delegate void OnBeforeHeaderSendDelegate(HTTPRequest req);
    /// <summary>
    /// Unlike the other delegates this returns a bool, so the handler gives the caller an answer
    /// about the redirect to redirectUri.
    /// </summary>
    public delegate bool OnBeforeRedirectionDelegate(HTTPRequest originalRequest, HTTPResponse response, Uri redirectUri);
    /// <summary>
    /// Both the amount so far and the total length are long, so counts above the int range still
    /// fit.
    /// </summary>
    public delegate void OnDownloadProgressDelegate(HTTPRequest originalRequest, long downloaded, long downloadLength);
    public delegate void OnHeaderEnumerationDelegate(string header, List<string> values);
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);
    public delegate void OnUploadProgressDelegate(HTTPRequest originalRequest, long uploaded, long uploadLength);
}
