/*
 * Holds a client's id, its status and an integer version.
 */
namespace SybeTo.Models.WelvobexHubClient
{
    public class ClientInfo
    {
        public long id { get; set; }
        public ClientStatus status { get; set; }

        public int version { get; set; }
    }
}
