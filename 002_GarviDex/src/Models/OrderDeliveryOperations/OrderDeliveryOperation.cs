/*
 * Holds one item line of a delivery document, linked by document_id. It keeps quantity and a
 * separate quantity_const, plus price and vat_value, all as decimals.
 */
namespace GarviDex.Models.OrderDeliveryOperations
{
    public class OrderDeliveryOperation
    {
        public long id { get; set; }
        public long document_id { get; set; }
        public Item_Ord item { get; set; }
        public decimal quantity { get; set; }
        public decimal quantity_const { get; set; }
        public decimal price { get; set; }
        public decimal vat_value { get; set; }
        public long last_update { get; set; }
    }
}
