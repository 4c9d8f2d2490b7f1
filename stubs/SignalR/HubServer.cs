// Stands in for the ASP.NET SignalR 2 server (hub dispatcher, serverSentEvents and longPolling transports) on
// System.Net.HttpListener, speaking the protocol of the real Microsoft.AspNet.SignalR.Client 2.4.2:
// negotiate, connect/reconnect/poll, start, send (hub invocation and result), abort, ping.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Hubs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR
{
    internal sealed class HubServer : IDisposable
    {
        private static readonly TimeSpan KeepAlive = TimeSpan.FromSeconds(10);
        private static readonly TimeSpan DisconnectTimeout = TimeSpan.FromSeconds(30);
        private static readonly TimeSpan PollTimeout = TimeSpan.FromSeconds(20);
        private static readonly ConcurrentDictionary<string, Connection> connections = new ConcurrentDictionary<string, Connection>();
        private static readonly ConcurrentDictionary<string, Type> hubTypes = new ConcurrentDictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        private static readonly JsonSerializer serializer = JsonSerializer.CreateDefault();
        private static long lastMessageId;

        private readonly HttpListener listener = new HttpListener();
        private readonly string path;
        private readonly HubConfiguration configuration;
        private readonly Timer sweeper;
        private volatile bool stopped;

        public HubServer(string url, string signalRPath, HubConfiguration hubConfiguration)
        {
            path = signalRPath;
            configuration = hubConfiguration;
            listener.Prefixes.Add(url.TrimEnd('/') + "/");
            listener.Start();
            Task.Run(AcceptLoop);
            sweeper = new Timer(_ => Sweep(), null, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(5));
        }

        public void Dispose()
        {
            stopped = true;
            sweeper.Dispose();
            foreach (Connection connection in connections.Values)
                connection.Close();
            connections.Clear();
            try { listener.Close(); } catch (ObjectDisposedException) { }
        }

        public static string HubNameOf(Type hubType)
        {
            HubNameAttribute attribute = hubType.GetCustomAttribute<HubNameAttribute>();
            return attribute != null ? attribute.HubName : hubType.Name;
        }

        private static Type FindHub(string name)
        {
            Type type;
            if (name == null)
                return null;
            if (!hubTypes.TryGetValue(name, out type))
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                    foreach (Type t in types.Where(t => typeof(IHub).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract))
                        hubTypes[HubNameOf(t)] = t;
                }
                hubTypes.TryGetValue(name, out type);
            }
            return type;
        }

        /// <summary>Queues a hub message for every open connection that subscribed to the hub and passes the filter.</summary>
        public static void SendToClients(string hub, string method, object[] args, Func<string, bool> filter)
        {
            string message = new JObject
            {
                ["H"] = hub,
                ["M"] = method,
                ["A"] = JArray.FromObject(args ?? new object[0], serializer)
            }.ToString(Formatting.None);
            foreach (Connection connection in connections.Values)
                if (connection.Hubs.Contains(hub, StringComparer.OrdinalIgnoreCase) && filter(connection.Id))
                    connection.Enqueue(message);
        }

        private async Task AcceptLoop()
        {
            while (!stopped)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { if (stopped || !listener.IsListening) return; continue; }
                Task.Run(() => Handle(context));
            }
        }

        private async Task Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                Trace.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery, "SignalR");
                string local = context.Request.Url.AbsolutePath.TrimEnd('/');
                if (path == null || !local.StartsWith(path + "/", StringComparison.OrdinalIgnoreCase))
                {
                    await Reply(response, 404, "text/plain", "Not found");
                    return;
                }
                await Dispatch(context, local.Substring(path.Length + 1).ToLowerInvariant());
            }
            catch (Exception ex)
            {
                Trace.TraceError("SignalR: " + ex);
                try { await Reply(response, 500, "text/plain", ex.Message); } catch (Exception) { }
            }
        }

        private async Task Dispatch(HttpListenerContext context, string operation)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            string transport = request.QueryString["transport"];
            string id = request.QueryString["connectionToken"] ?? request.QueryString["connectionId"];
            Connection connection = null;
            if (id != null)
                connections.TryGetValue(id, out connection);

            switch (operation)
            {
                case "negotiate":
                    ParseHubs(request.QueryString["connectionData"]);
                    // Token and id are the same bare GUID, and Dispatch accepts any known id given
                    // as connectionToken or connectionId; the real SignalR server instead hands
                    // out a protected token that ties the connection id to the user and rejects a
                    // token that does not match.
                    string newId = Guid.NewGuid().ToString();
                    await Reply(response, 200, "application/json", new JObject
                    {
                        ["Url"] = path,
                        ["ConnectionToken"] = newId,
                        ["ConnectionId"] = newId,
                        ["KeepAliveTimeout"] = KeepAlive.TotalSeconds * 2,
                        ["DisconnectTimeout"] = DisconnectTimeout.TotalSeconds,
                        ["ConnectionTimeout"] = 110.0,
                        ["TryWebSockets"] = false,
                        ["ProtocolVersion"] = request.QueryString["clientProtocol"] ?? "1.5",
                        ["TransportConnectTimeout"] = 5.0,
                        ["LongPollDelay"] = 0.0
                    }.ToString(Formatting.None));
                    return;
                case "connect":
                case "reconnect":
                case "poll":
                    if (id == null)
                        throw new InvalidOperationException("The connection id is missing.");
                    if (connection == null)
                    {
                        connection = connections.GetOrAdd(id, key => new Connection(key, ParseHubs(request.QueryString["connectionData"])));
                        await Notify(connection, hub => hub.OnConnected());
                    }
                    else if (operation == "reconnect")
                        await Notify(connection, hub => hub.OnReconnected());
                    // Only serverSentEvents and longPolling are served here, and any other
                    // transport gets a 400; the real SignalR server also offers webSockets and
                    // foreverFrame. Negotiate answers TryWebSockets false, so a client should not
                    // ask for webSockets.
                    if (transport == "serverSentEvents")
                        await ServerSentEvents(response, connection, operation == "connect");
                    else if (transport == "longPolling")
                        await LongPoll(response, connection, operation == "connect");
                    else
                        await Reply(response, 400, "text/plain", "Transport not supported: " + transport);
                    return;
                case "start":
                    await Reply(response, 200, "application/json", "{\"Response\":\"started\"}");
                    return;
                case "ping":
                    await Reply(response, 200, "application/json", "{\"Response\":\"pong\"}");
                    return;
                case "send":
                    string body;
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        body = await reader.ReadToEndAsync();
                    string data = body.Split('&').Where(p => p.StartsWith("data=", StringComparison.Ordinal))
                        .Select(p => WebUtility.UrlDecode(p.Substring(5))).FirstOrDefault();
                    if (connection == null || data == null)
                        throw new InvalidOperationException("Unknown connection or no data.");
                    await Reply(response, 200, "application/json", await Invoke(connection.Id, JObject.Parse(data)));
                    return;
                case "abort":
                    if (connection != null && connections.TryRemove(connection.Id, out connection))
                    {
                        connection.Close();
                        await Notify(connection, hub => hub.OnDisconnected(true));
                    }
                    await Reply(response, 200, "application/json", "");
                    return;
                default:
                    await Reply(response, 404, "text/plain", "Not found");
                    return;
            }
        }

        /// <summary>connectionData is a JSON array of {"name": hub}; every hub must exist.</summary>
        private static List<string> ParseHubs(string connectionData)
        {
            var names = new List<string>();
            if (string.IsNullOrEmpty(connectionData))
                return names;
            foreach (JObject entry in JArray.Parse(connectionData).OfType<JObject>())
            {
                string name = (string)entry.GetValue("name", StringComparison.OrdinalIgnoreCase);
                Type type = FindHub(name);
                if (type == null)
                    throw new InvalidOperationException(string.Format("'{0}' Hub could not be resolved.", name));
                names.Add(HubNameOf(type));
            }
            return names;
        }

        private static async Task ServerSentEvents(HttpListenerResponse response, Connection connection, bool initialize)
        {
            response.StatusCode = 200;
            response.ContentType = "text/event-stream";
            response.SendChunked = true;
            response.Headers["Cache-Control"] = "no-cache";
            int generation = connection.BeginTransport();
            try
            {
                Stream stream = response.OutputStream;
                await Write(stream, "data: initialized\n\n");
                if (initialize)
                    await Write(stream, "data: " + Batch(connection, new List<string>(), true) + "\n\n");
                while (connection.IsCurrent(generation))
                {
                    List<string> messages = await connection.Take(KeepAlive, generation);
                    if (!connection.IsCurrent(generation))
                        break;
                    if (messages == null)
                        await Write(stream, "data: {}\n\n");
                    else if (messages.Count > 0)
                        await Write(stream, "data: " + Batch(connection, messages, false) + "\n\n");
                }
            }
            catch (Exception ex) when (ex is IOException || ex is HttpListenerException || ex is ObjectDisposedException)
            {
            }
            finally
            {
                connection.EndTransport();
                try { response.Close(); } catch (Exception) { }
            }
        }

        private static async Task LongPoll(HttpListenerResponse response, Connection connection, bool initialize)
        {
            int generation = connection.BeginTransport();
            try
            {
                List<string> messages = initialize ? new List<string>() : await connection.Take(PollTimeout, generation) ?? new List<string>();
                await Reply(response, 200, "application/json", Batch(connection, messages, initialize));
            }
            finally
            {
                connection.EndTransport();
            }
        }

        private static string Batch(Connection connection, List<string> messages, bool initialize)
        {
            // The cursor is only a running counter, and the messageId a client sends back is never
            // read. A reconnect therefore resumes nothing by cursor, unlike SignalR's message bus,
            // which replays messages from that point. Messages queued while no transport was open
            // still wait in the connection's queue until they are taken or the connection is
            // swept.
            string cursor = "d-" + Interlocked.Increment(ref lastMessageId);
            return "{\"C\":\"" + cursor + "\"" + (initialize ? ",\"S\":1" : "") + (connection.Closed ? ",\"D\":1" : "")
                + ",\"M\":[" + string.Join(",", messages) + "]}";
        }

        private async Task<string> Invoke(string connectionId, JObject invocation)
        {
            var reply = new JObject { ["I"] = invocation["I"] };
            string hubName = (string)invocation["H"];
            string methodName = (string)invocation["M"];
            JArray args = invocation["A"] as JArray ?? new JArray();
            try
            {
                Type type = FindHub(hubName);
                if (type == null)
                    throw new NotResolvedException(string.Format("'{0}' Hub could not be resolved.", hubName));
                MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .Where(m => !m.IsSpecialName && m.GetBaseDefinition().DeclaringType != typeof(object) && m.GetBaseDefinition().DeclaringType != typeof(Hub))
                    .FirstOrDefault(m => string.Equals(m.Name, methodName, StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == args.Count);
                if (method == null)
                    throw new NotResolvedException(string.Format("'{0}' method could not be resolved. No method found with that name.", methodName));
                object[] values = method.GetParameters().Select((p, i) => args[i].ToObject(p.ParameterType, serializer)).ToArray();
                using (IHub hub = CreateHub(type, connectionId))
                {
                    object result;
                    try { result = method.Invoke(hub, values); }
                    catch (TargetInvocationException ex) { throw ex.InnerException; }
                    var task = result as Task;
                    if (task != null)
                    {
                        await task;
                        result = method.ReturnType.IsGenericType ? method.ReturnType.GetProperty("Result").GetValue(task) : null;
                    }
                    if (method.ReturnType != typeof(void) && method.ReturnType != typeof(Task))
                        reply["R"] = result == null ? JValue.CreateNull() : JToken.FromObject(result, serializer);
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError("SignalR: {0}.{1}: {2}", hubName, methodName, ex);
                var hubError = ex as HubException;
                if (hubError != null || ex is NotResolvedException || configuration.EnableDetailedErrors)
                    reply["E"] = ex.Message;
                else
                    reply["E"] = string.Format("There was an error invoking Hub method '{0}.{1}'.", hubName, methodName);
                if (hubError != null)
                {
                    reply["H"] = true;
                    if (hubError.ErrorData != null)
                        reply["D"] = JToken.FromObject(hubError.ErrorData, serializer);
                }
            }
            return reply.ToString(Formatting.None);
        }

        private static IHub CreateHub(Type type, string connectionId)
        {
            var hub = (IHub)Activator.CreateInstance(type);
            hub.Context = new HubCallerContext(connectionId);
            hub.Clients = new HubConnectionContext(HubNameOf(type), connectionId);
            return hub;
        }

        /// <summary>Runs a lifetime event on a fresh instance of every hub the connection named; failures are only traced.</summary>
        private static async Task Notify(Connection connection, Func<IHub, Task> lifetimeEvent)
        {
            foreach (string name in connection.Hubs)
            {
                try
                {
                    using (IHub hub = CreateHub(FindHub(name), connection.Id))
                        await lifetimeEvent(hub);
                }
                catch (Exception ex)
                {
                    Trace.TraceError("SignalR: {0} lifetime event: {1}", name, ex);
                }
            }
        }

        /// <summary>A connection with no open transport for longer than the disconnect timeout is gone.</summary>
        private void Sweep()
        {
            foreach (Connection connection in connections.Values.Where(c => c.IdleFor > DisconnectTimeout).ToList())
            {
                Connection removed;
                if (connections.TryRemove(connection.Id, out removed))
                {
                    removed.Close();
                    Notify(removed, hub => hub.OnDisconnected(false)).Wait();
                }
            }
        }

        private static async Task Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            await stream.WriteAsync(bytes, 0, bytes.Length);
            await stream.FlushAsync();
        }

        private static async Task Reply(HttpListenerResponse response, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType + "; charset=UTF-8";
            response.ContentLength64 = bytes.Length;
            response.Headers["Cache-Control"] = "no-cache";
            await response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
            response.Close();
        }

        /// <summary>An unknown hub or method: the client always gets the message, as from SignalR.</summary>
        private sealed class NotResolvedException : Exception
        {
            public NotResolvedException(string message) : base(message) { }
        }

        /// <summary>One client connection: its hubs, the messages waiting for it, and which transport request serves it.</summary>
        private sealed class Connection
        {
            private readonly ConcurrentQueue<string> queue = new ConcurrentQueue<string>();
            private readonly SemaphoreSlim signal = new SemaphoreSlim(0);
            private int generation;
            private int openTransports;
            private DateTime lastActive = DateTime.UtcNow;

            public Connection(string id, List<string> hubs) { Id = id; Hubs = hubs; }

            public string Id { get; private set; }
            public List<string> Hubs { get; private set; }
            public bool Closed { get; private set; }

            public TimeSpan IdleFor
            {
                get { return Volatile.Read(ref openTransports) > 0 ? TimeSpan.Zero : DateTime.UtcNow - lastActive; }
            }

            public void Enqueue(string message)
            {
                queue.Enqueue(message);
                signal.Release();
            }

            /// <summary>A new transport request takes over: an older server-sent-events stream ends.</summary>
            public int BeginTransport()
            {
                Interlocked.Increment(ref openTransports);
                int current = Interlocked.Increment(ref generation);
                signal.Release();
                return current;
            }

            public void EndTransport()
            {
                lastActive = DateTime.UtcNow;
                Interlocked.Decrement(ref openTransports);
            }

            public bool IsCurrent(int transportGeneration) { return !Closed && Volatile.Read(ref generation) == transportGeneration; }

            public void Close()
            {
                Closed = true;
                signal.Release();
            }

            /// <summary>
            /// Waits up to the timeout for messages; null when it timed out with none, an empty list when
            /// the connection closed or a newer transport request took over.
            /// </summary>
            public async Task<List<string>> Take(TimeSpan timeout, int transportGeneration)
            {
                DateTime deadline = DateTime.UtcNow + timeout;
                var messages = new List<string>();
                while (IsCurrent(transportGeneration))
                {
                    string message;
                    while (queue.TryDequeue(out message))
                        messages.Add(message);
                    if (messages.Count > 0)
                        return messages;
                    TimeSpan left = deadline - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero)
                        return null;
                    await signal.WaitAsync(left);
                }
                return messages;
            }
        }
    }
}
