/*
 * Plays the central HTTP API during tests. An HttpListener on the given prefix handles requests
 * one at a time in a single background loop. Each request's path, body, and Session and
 * Authorization headers are queued in Requests first. It is then answered by the handler set in
 * Answers for its exact path, or with 404 and an empty body when no handler is set. The loop runs
 * until Dispose closes the listener.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace GarviDex.Tests
{
    /// <summary>The central API as a test sees it: answers each path with what the test set, and keeps what came.</summary>
    public sealed class ApiListener : IDisposable
    {
        public sealed class Request
        {
            public string Path, Body, Session, Authorization;
        }

        public readonly string Prefix;
        public readonly ConcurrentQueue<Request> Requests = new ConcurrentQueue<Request>();
        public readonly ConcurrentDictionary<string, Func<Request, (int, string)>> Answers = new ConcurrentDictionary<string, Func<Request, (int, string)>>();
        readonly HttpListener listener = new HttpListener();

        public ApiListener(string prefix)
        {
            Prefix = prefix;
            // The request is queued before its answer is built, so Requests.Count includes this
            // login. If the first request is a login, it gets the session id S-1; a login after
            // two other requests gets S-3.
            Answers["/auth/login"] = r => (200, "{\"ok\":true,\"result\":{\"session_id\":\"S-" + Requests.Count + "\"}}");
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // Once Dispose closes the listener, the pending GetContextAsync throws, and the
                // loop ends here.
                try { ctx = await listener.GetContextAsync(); } catch (Exception) { return; }
                var r = new Request
                {
                    Path = ctx.Request.Url.AbsolutePath,
                    Body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd(),
                    Session = ctx.Request.Headers["Session"],
                    Authorization = ctx.Request.Headers["Authorization"]
                };
                Requests.Enqueue(r);
                // Handlers are looked up by path only: query strings and HTTP methods are ignored.
                var (status, body) = Answers.TryGetValue(r.Path, out var answer) ? answer(r) : (404, "");
                var bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
