/*
 * TaxVatSync holds one record with a decimal value, and TaxVatSyncGet holds an id array, an
 * optional enabled flag and last_update.
 */
namespace GarviDex.Models.Sync
{
    public class TaxVatSync
    {
        public long id { get; set; }
        public decimal value { get; set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    public class TaxVatSyncGet
    {
        public long[] ids { get; set; }
        /// <summary>
        /// This is nullable, so null stays distinct from false.
        /// </summary>
        public bool? enabled { get; set; }
        public long last_update { get; set; }
    }
}
