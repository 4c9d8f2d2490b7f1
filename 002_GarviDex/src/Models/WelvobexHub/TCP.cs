/*
 * Request names a controller, method and untyped model; result holds a flag and untyped payload.
 */
namespace GarviDex.Models.WelvobexHub
{
    public class TCPRequest
    {
        public ApiController controller { get; set; }
        public string method { get; set; }
        public object model { get; set; }
    }

    public class TCPResult
    {
        public bool ok { get; set; }
        public object result { get; set; }
    }
}
