/*
 * A department row that carries id, name, deleted and last_update, plus codes, contact and
 * contract details, coordinates and a cash range, all as plain settable properties.
 */
namespace GarviDex.Models.Sync
{
    public class DepartmentSync
    {
        public long id { get; set; }
        public string name { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
        /// <summary>
        /// Fields the sync partials read and write for this row.
        /// </summary>
        public long code { get; set; }
        public string gln_code { get; set; }
        public string small_group_code { get; set; }
        public string address { get; set; }
        public string key { get; set; }
        public decimal latitude { get; set; }
        public decimal longitude { get; set; }
        /// <summary>
        /// contract_date is a long rather than a DateTime, the same as last_update.
        /// </summary>
        public long contract_date { get; set; }
        public string contract_number { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string mol { get; set; }
        public string uic { get; set; }
        /// <summary>
        /// cash_min and cash_max are independent decimals, and nothing here keeps the minimum below
        /// the maximum.
        /// </summary>
        public decimal cash_min { get; set; }
        public decimal cash_max { get; set; }
        public bool is_office { get; set; }
    }
}
