namespace GarviDex.Models.Sync
{
    /// <summary>
    /// Holds an item's last cost for one firm, with last_update giving the time of its last change.
    /// </summary>
    public class ItemLastCostSync

    {
        public long item_id { get; set; }
        public long firm_id { get; set; }
        public decimal value { get; set; }
        public long last_update { get; set; }
        /// <summary>
        /// Fields the sync partials read and write for this row.
        /// </summary>
        public long id { get; set; }
        public decimal price { get; set; }
    }
}
