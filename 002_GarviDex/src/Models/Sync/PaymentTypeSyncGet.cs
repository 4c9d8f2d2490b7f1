/*
 * A request shape with ids and last_update, where enabled is nullable so that a request can leave
 * it unset.
 */
namespace GarviDex.Models.Sync
{
    public class PaymentTypeSyncGet
    {
        public long[] ids { get; set; }
        public long last_update { get; set; }
        public PaymentTypeSyncEnabled? enabled { get; set; }
    }
}
