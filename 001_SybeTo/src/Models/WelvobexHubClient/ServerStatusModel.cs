/*
 * Pairs a command with a dynamically typed model whose shape varies.
 */
namespace SybeTo.Models.WelvobexHubClient
{
    public class ServerStatusModel
    {

        public Command command { get; set; }
        public dynamic model { get; set; }
    }
}
