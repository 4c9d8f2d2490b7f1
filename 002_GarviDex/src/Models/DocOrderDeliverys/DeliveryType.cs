/*
 * Holds an id, a name and a last_update number, with no deleted flag.
 */
namespace GarviDex.Models.DocOrderDeliverys
{
    public class DeliveryType
    {
        public long id { get; set; }
        public string name { get; set; }
        public long last_update { get; set; }
    }
}
