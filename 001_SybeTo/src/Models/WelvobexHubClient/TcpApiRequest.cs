/*
 * Names a controller and a method, plus a dynamically typed model as the payload.
 */
namespace SybeTo.Models.WelvobexHubClient
{
    public class TcpApiRequest
    {
        public ApiController controller { get; set; }
        public string method { get; set; }
        public dynamic model { get; set; }
    }
}
