// Stands in for the server side of ASP.NET SignalR 2 (Microsoft.AspNet.SignalR): the hub types 002 uses,
// served over HttpListener by HubServer.cs so that the real Microsoft.AspNet.SignalR.Client 2.4.2 can talk to it.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Hubs;
using Microsoft.AspNet.SignalR.Infrastructure;

namespace Microsoft.AspNet.SignalR.Hubs
{
    /// <summary>Names the hub as clients see it (CreateHubProxy name, compared without case).</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class HubNameAttribute : Attribute
    {
        public HubNameAttribute(string hubName) { HubName = hubName; }
        public string HubName { get; private set; }
    }

    public interface IHub : IDisposable
    {
        HubCallerContext Context { get; set; }
        IHubCallerConnectionContext<dynamic> Clients { get; set; }
        Task OnConnected();
        Task OnReconnected();
        Task OnDisconnected(bool stopCalled);
    }

    public interface IHubConnectionContext<T>
    {
        T All { get; }
        T AllExcept(params string[] excludeConnectionIds);
        T Client(string connectionId);
        T Clients(IList<string> connectionIds);
    }

    public interface IHubCallerConnectionContext<T> : IHubConnectionContext<T>
    {
        T Caller { get; }
        T Others { get; }
    }

    /// <summary>Client groups of one hub; the caller is known inside a hub invocation.</summary>
    internal sealed class HubConnectionContext : IHubCallerConnectionContext<object>
    {
        private readonly string hub;
        private readonly string caller;

        public HubConnectionContext(string hubName, string callerId) { hub = hubName; caller = callerId; }

        public dynamic All { get { return new ClientProxy(hub, id => true); } }
        public dynamic Caller { get { return new ClientProxy(hub, id => id == caller); } }
        public dynamic Others { get { return new ClientProxy(hub, id => id != caller); } }
        public dynamic AllExcept(params string[] excludeConnectionIds) { return new ClientProxy(hub, id => !excludeConnectionIds.Contains(id)); }
        public dynamic Client(string connectionId) { return new ClientProxy(hub, id => id == connectionId); }
        public dynamic Clients(IList<string> connectionIds) { return new ClientProxy(hub, connectionIds.Contains); }
    }

    /// <summary>Any method called on it becomes a hub message to the chosen connections; returns a Task.</summary>
    internal sealed class ClientProxy : DynamicObject
    {
        private readonly string hub;
        private readonly Func<string, bool> filter;

        public ClientProxy(string hubName, Func<string, bool> connectionFilter) { hub = hubName; filter = connectionFilter; }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            result = Invoke(binder.Name, args);
            return true;
        }

        public Task Invoke(string method, params object[] args)
        {
            // This stub returns an already completed task once SendToClients returns, unlike
            // SignalR's proxy, whose task completes with the send itself.
            HubServer.SendToClients(hub, method, args, filter);
            return Task.FromResult(0);
        }
    }
}

namespace Microsoft.AspNet.SignalR
{
    public abstract class Hub : IHub
    {
        public HubCallerContext Context { get; set; }
        public IHubCallerConnectionContext<dynamic> Clients { get; set; }

        public virtual Task OnConnected() { return Task.FromResult(0); }
        public virtual Task OnReconnected() { return Task.FromResult(0); }
        public virtual Task OnDisconnected(bool stopCalled) { return Task.FromResult(0); }

        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
    }

    public class HubCallerContext
    {
        public HubCallerContext(string connectionId) { ConnectionId = connectionId; }
        public string ConnectionId { get; private set; }
    }

    /// <summary>An error whose message (and ErrorData) reaches the client as a HubException.</summary>
    public class HubException : Exception
    {
        public HubException() { }
        public HubException(string message) : base(message) { }
        public HubException(string message, object errorData) : base(message) { ErrorData = errorData; }
        public object ErrorData { get; private set; }
    }

    public interface IHubContext
    {
        IHubConnectionContext<dynamic> Clients { get; }
    }

    public class HubConfiguration
    {
        public bool EnableDetailedErrors { get; set; }
        public bool EnableJavaScriptProxies { get; set; } = true;
        public bool EnableJSONP { get; set; }
    }

    public static class GlobalHost
    {
        public static IConnectionManager ConnectionManager { get; } = new ConnectionManager();
    }
}

namespace Microsoft.AspNet.SignalR.Infrastructure
{
    public interface IConnectionManager
    {
        IHubContext GetHubContext<T>() where T : IHub;
        IHubContext GetHubContext(string hubName);
    }

    internal sealed class ConnectionManager : IConnectionManager
    {
        public IHubContext GetHubContext<T>() where T : IHub { return new HubContext(HubServer.HubNameOf(typeof(T))); }
        public IHubContext GetHubContext(string hubName) { return new HubContext(hubName); }

        private sealed class HubContext : IHubContext
        {
            public HubContext(string hubName) { Clients = new HubConnectionContext(hubName, null); }
            public IHubConnectionContext<dynamic> Clients { get; private set; }
        }
    }
}
