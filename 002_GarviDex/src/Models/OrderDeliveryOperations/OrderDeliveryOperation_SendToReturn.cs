/*
 * Names one operation line and its document, together with a decimal quantity.
 */
namespace GarviDex.Models.OrderDeliveryOperations
{
    public class OrderDeliveryOperation_SendToReturn
    {
        public long id { get; set; }
        public long document_id { get; set; }
        public decimal quantity { get; set; }
    }
}
