// Stands in for the Owin self-host (Owin, Microsoft.Owin.Hosting, Microsoft.Owin.Cors and SignalR's Owin
// extensions): WebApp.Start runs the Startup class and serves the mapped SignalR hubs on HttpListener.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.AspNet.SignalR;

namespace Owin
{
    public interface IAppBuilder
    {
        IDictionary<string, object> Properties { get; }
        IAppBuilder Use(object middleware, params object[] args);
        object Build(Type returnType);
        IAppBuilder New();
    }

    /// <summary>Records what Startup maps: the SignalR path and its configuration; other middleware is not run.</summary>
    internal sealed class AppBuilder : IAppBuilder
    {
        private readonly string basePath;

        public AppBuilder(AppBuilder root, string basePath)
        {
            Root = root ?? this;
            this.basePath = basePath ?? "";
        }

        public AppBuilder Root { get; private set; }
        public string SignalRPath { get; set; }
        public HubConfiguration SignalRConfiguration { get; set; }
        public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Middleware passed to Use is dropped and never runs in this stub, and Build gives null.
        /// In Katana, Use adds the middleware to the pipeline, and Build composes that pipeline.
        /// </summary>
        public IAppBuilder Use(object middleware, params object[] args) { return this; }
        public object Build(Type returnType) { return null; }
        public IAppBuilder New() { return new AppBuilder(Root, basePath); }

        public void MapSignalR(string path, HubConfiguration configuration)
        {
            // Only the root builder keeps the mapping, so a later MapSignalR from any branch
            // replaces an earlier one.
            Root.SignalRPath = (basePath + "/" + (path ?? "").Trim('/')).TrimEnd('/');
            Root.SignalRConfiguration = configuration ?? new HubConfiguration();
        }

        public IAppBuilder Map(string path) { return new AppBuilder(Root, basePath + "/" + (path ?? "").Trim('/')); }
    }

    public static class OwinExtensions
    {
        public static IAppBuilder MapSignalR(this IAppBuilder builder) { return builder.MapSignalR("/signalr", new HubConfiguration()); }
        public static IAppBuilder MapSignalR(this IAppBuilder builder, HubConfiguration configuration) { return builder.MapSignalR("/signalr", configuration); }

        public static IAppBuilder MapSignalR(this IAppBuilder builder, string path, HubConfiguration configuration)
        {
            ((AppBuilder)builder).MapSignalR(path, configuration);
            return builder;
        }

        public static void RunSignalR(this IAppBuilder builder) { builder.RunSignalR(new HubConfiguration()); }
        public static void RunSignalR(this IAppBuilder builder, HubConfiguration configuration) { ((AppBuilder)builder).MapSignalR("", configuration); }
    }

    public static class MapExtensions
    {
        public static IAppBuilder Map(this IAppBuilder app, string pathMatch, Action<IAppBuilder> configuration)
        {
            IAppBuilder branch = ((AppBuilder)app).Map(pathMatch);
            configuration(branch);
            return app;
        }
    }

    /// <summary>Cross-origin requests: the tills are not browsers, so nothing is added to the responses.</summary>
    public static class CorsExtensions
    {
        public static IAppBuilder UseCors(this IAppBuilder app, Microsoft.Owin.Cors.CorsOptions options) { return app; }
    }
}

namespace Microsoft.Owin.Cors
{
    public class CorsOptions
    {
        /// <summary>
        /// AllowAll carries no policy in this stub, unlike Microsoft.Owin.Cors, where it allows any
        /// origin, header and method.
        /// </summary>
        public static CorsOptions AllowAll { get; } = new CorsOptions();
    }
}

namespace Microsoft.Owin.Hosting
{
    public static class WebApp
    {
        /// <summary>
        /// Runs TStartup.Configuration(IAppBuilder) and listens on url; disposing the result stops the listener.
        /// Like the Katana host, a listener that can't start (port taken, bad address) surfaces as TargetInvocationException.
        /// </summary>
        public static IDisposable Start<TStartup>(string url)
        {
            MethodInfo configuration = typeof(TStartup).GetMethod("Configuration", new[] { typeof(global::Owin.IAppBuilder) });
            if (configuration == null)
                throw new EntryPointNotFoundException("No 'Configuration(IAppBuilder)' method on " + typeof(TStartup).FullName);
            object startup = configuration.IsStatic ? null : Activator.CreateInstance(typeof(TStartup));
            return Start(url, app => configuration.Invoke(startup, new object[] { app }));
        }

        public static IDisposable Start(string url, Action<global::Owin.IAppBuilder> startup)
        {
            var app = new global::Owin.AppBuilder(null, null);
            startup(app);
            try
            {
                return new HubServer(url, app.SignalRPath, app.SignalRConfiguration ?? new HubConfiguration());
            }
            catch (Exception ex)
            {
                throw new TargetInvocationException(ex);
            }
        }
    }
}
