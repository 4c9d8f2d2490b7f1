/*
 * Pairs a delivery document id with the courier id to assign.
 */
namespace GarviDex.Models.DocOrderDeliverys
{
    public class DocOrderDeliverySet_Courier
    {
        public long id { get; set; }
        public long courier_id { get; set; }
    }
}
