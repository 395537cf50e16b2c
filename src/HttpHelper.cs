/*
 * Sends GET and POST requests through one shared HttpClient, then posts the chosen callback to the
 * synchronization context that called.
 */
using System;
using System.Net.Http;
using System.Threading;

/// <summary>
/// HTTP for Lua. The callbacks come back on the main thread, in a frame: callback(status, body)
/// on a 2xx answer; errorCallback(status, body) on another status, errorCallback(-1, message)
/// when no answer comes (refused, timed out).
/// </summary>
public class HttpHelper
{
    /// <summary>
    /// The client's own timeout is off; each request gets its limit from a token in Send.
    /// </summary>
    private static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

    public static void Get(string url, int port, int timeOut = 10, Action<int, string> callback = null, Action<int, string> errorCallback = null)
    {
        Send(new HttpRequestMessage(HttpMethod.Get, new UriBuilder(url) { Port = port }.Uri), timeOut, callback, errorCallback);
    }

    public static void Post(string url, int port, int timeOut = 10, string content = null, Action<int, string> callback = null, Action<int, string> errorCallback = null)
    {
        var request = new HttpRequestMessage(HttpMethod.Post, new UriBuilder(url) { Port = port }.Uri);
        if (content != null)
        {
            // Without content the POST goes out with no body.
            request.Content = new StringContent(content);
        }
        Send(request, timeOut, callback, errorCallback);
    }

    private static async void Send(HttpRequestMessage request, int timeOut, Action<int, string> callback, Action<int, string> errorCallback)
    {
        // Captured before the first await, since ConfigureAwait(false) resumes on a pool thread;
        // the callback is posted back here.
        SynchronizationContext main = SynchronizationContext.Current;
        int code = -1;
        string text;
        bool ok = false;
        try
        {
            // The token covers both sending and reading the body: timeOut 10 gives ten seconds for
            // the whole exchange.
            using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(timeOut)))
            using (HttpResponseMessage response = await client.SendAsync(request, cts.Token).ConfigureAwait(false))
            {
                code = (int)response.StatusCode;
                text = await response.Content.ReadAsStringAsync(cts.Token).ConfigureAwait(false);
                ok = response.IsSuccessStatusCode;
            }
        }
        catch (OperationCanceledException)
        {
            // Cancellation here comes from the timeout token.
            code = -1;
            text = "timeout";
        }
        catch (HttpRequestException e)
        {
            code = -1;
            text = e.Message;
        }
        request.Dispose();
        // A non-2xx answer goes to errorCallback with its real status and body.
        Action<int, string> handler = ok ? callback : errorCallback;
        if (handler != null)
        {
            main.Post(state => handler(code, text), null);
        }
    }
}
