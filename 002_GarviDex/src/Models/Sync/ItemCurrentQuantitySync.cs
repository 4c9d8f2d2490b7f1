/*
 * Two property-only shapes: a row pairing item_id and stock_id with a decimal quantity and
 * last_update, and a companion holding arrays of both keys.
 */
namespace GarviDex.Models.Sync
{
    public class ItemCurrentQuantitySync
    {
        public long item_id { get; set; }
        public long stock_id { get; set; }
        public decimal quantity { get; set; }
        public long last_update { get; set; }

    }

    public class ItemCurrentQuantitySyncGet
    {
        public long[] item_ids { get; set; }
        public long[] stock_ids { get; set; }
        public long last_update { get; set; }
    }
}
