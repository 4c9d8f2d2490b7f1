/*
 * Holds a single operation line in flat form: line, document and item ids, quantity, price and a
 * deleted flag.
 */
namespace GarviDex.Models.OrderDeliveryOperations
{
    public class OrderDeliveryOperation_Send
    {
        public long id { get; set; }
        public long document_id { get; set; }
        public long item_id { get; set; }
        public decimal quantity { get; set; }
        public decimal price { get; set; }
        public bool deleted { get; set; }
    }
}
