/*
 * Selects operation lines by an array of ids and by one document_id.
 */
namespace GarviDex.Models.OrderDeliveryOperations
{
    public class OrderDeliveryOperationGet
    {
        public long[] ids { get; set; }
        public long document_id { get; set; }
    }
}
