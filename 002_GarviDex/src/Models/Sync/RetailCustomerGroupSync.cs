/*
 * Property-only shapes for a customer group row, which has both an id and a parent_id, and a
 * companion holding ids, parent_ids and last_update.
 */
namespace GarviDex.Models.Sync
{
    public class RetailCustomerGroupSync
    {
        public long id { get; set; }
        public long parent_id { get; set; }
        public string name { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    public class RetailCustomerGroupSyncGet
    {
        public long[] ids { get; set; }
        public long[] parent_ids { get; set; }
        public long last_update { get; set; }
    }
}
