using Owin;

namespace GarviDex
{
    /// <summary>
    /// Owin start class of the hub host: WebApp.Start&lt;Startup&gt; maps the SignalR hubs on /signalr.
    /// </summary>
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            app.MapSignalR();
        }
    }
}
