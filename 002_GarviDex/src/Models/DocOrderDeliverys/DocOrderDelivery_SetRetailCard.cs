/*
 * Pairs a delivery document id with the retail card id to assign.
 */
namespace GarviDex.Models.DocOrderDeliverys
{
    public class DocOrderDelivery_SetRetailCard
    {
        public long id { get; set; }
        public long card_id { get; set; }
    }
}
