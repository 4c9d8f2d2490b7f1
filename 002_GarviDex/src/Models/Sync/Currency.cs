/*
 * A currency row with numeric and character codes, a name, an exchange rate, a base flag, a
 * deleted flag and last_update, and no logic.
 */
namespace GarviDex.Models.Sync
{
    public class Currency
    {
        public long id { get; set; }
        public long code_num { get; set; }
        public string code_chr { get; set; }
        public string name { get; set; }
        public decimal  exchange_rate { get; set; }
        public bool is_base { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }
}
