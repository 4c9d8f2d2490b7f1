/*
 * ItemGroupSync holds one group, and ItemGroupSyncGet holds id and parent id arrays plus
 * last_update.
 */
namespace GarviDex.Models.Sync
{
    public class ItemGroupSync
    {
        public long id { get; set; }
        /// <summary>
        /// This is non-nullable, so a missing value reads as 0, not null.
        /// </summary>
        public long parent_id { get; set; }
        public string name { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    public class ItemGroupSyncGet
    {
        public long[] ids { get; set; }
        public long[] parent_ids { get; set; }
        public long last_update { get; set; }
    }
}
