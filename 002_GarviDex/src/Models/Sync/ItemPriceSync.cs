/*
 * Price data shapes: ItemPriceSync holds one value per item and price type pair, and the two Get
 * classes hold id arrays and last_update.
 */
namespace GarviDex.Models.Sync
{
    public class ItemPriceSync
    {
        public long item_id { get; set; }
        public long price_type_id { get; set; }
        /// <summary>
        /// decimal keeps amounts such as 0.1 exact, which double cannot do.
        /// </summary>
        public decimal value { get; set; }
        public long last_update { get; set; }
    }
    public class ItemPriceSyncGet
    {
        public long[] item_ids { get; set; }
        public long[] price_type_ids { get; set; }
        public long last_update { get; set; }
    }

    public class ItemLastCostSyncGet
    {
        public long cash_server_id { get; set; }
        public long[] item_ids { get; set; }
        public long last_update { get; set; }
    }
}
