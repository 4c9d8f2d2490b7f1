/*
 * Pairs a delivery document id with the operating cash id to assign.
 */
namespace GarviDex.Models.DocOrderDeliverys
{
    public class DocOrderDeliverySetOperatingCash
    {
        public long id { get; set; }
        public long operating_cash_id { get; set; }
    }
}
