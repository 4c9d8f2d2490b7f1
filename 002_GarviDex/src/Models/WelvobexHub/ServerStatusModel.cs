/*
 * A command paired with an untyped model object.
 */
namespace GarviDex.Models.WelvobexHub
{
    public class ServerStatusModel
    {
        public Command command { get; set; }
        public object model { get; set; }
    }
}
