/*
 * A price type row with rounding, markup and maximum discount as decimals and a currency_id, plus
 * deleted and last_update.
 */
namespace GarviDex.Models.Sync
{
    public class PriceTypeSync
    {
        public long id { get; set; }
        public string name { get; set; }
        public decimal round_to { get; set; }
        public decimal markup { get; set; }
        public decimal max_discount { get; set; }
        public long currency_id { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }
}
