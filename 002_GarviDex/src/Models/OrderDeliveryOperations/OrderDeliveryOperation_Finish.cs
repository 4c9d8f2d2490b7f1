/*
 * Carries one document_id with an array of line entries. Each entry names an item, a quantity and
 * a price, along with its own line id and a deleted flag.
 */
namespace GarviDex.Models.OrderDeliveryOperations
{
    public class OrderDeliveryOperation_Finish
    {
        public long document_id { get; set; }
        public OrderDeliveryOperation_Finish_Data[] data { get; set; }
    }

    public class OrderDeliveryOperation_Finish_Data
    {
        public long item_id { get; set; }
        public decimal quantity { get; set; }
        public decimal price { get; set; }
        public long id { get; set; }
        public bool deleted { get; set; }
    }
}
