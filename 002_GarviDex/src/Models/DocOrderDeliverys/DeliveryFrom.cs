/*
 * Holds a named, deletable entry with an id and a last_update number; DocOrderDelivery.from uses
 * this type.
 */
namespace GarviDex.Models.DocOrderDeliverys
{
    public class DeliveryFrom
    {
        public long id { get; set; }
        public string name { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }
}
