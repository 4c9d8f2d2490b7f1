/*
 * An operating cash row that ties a stock_id and a price_type_id to a key, plus deleted and
 * last_update.
 */
namespace GarviDex.Models.Sync
{
    public class OperatingCashSync
    {
        public long id { get; set; }
        public long stock_id { get; set; }
        public string key { get; set; }
        public long price_type_id { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }
}
