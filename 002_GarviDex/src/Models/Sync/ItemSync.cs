/*
 * Item data shapes. ItemBaseSync is abstract and cannot be created alone; ItemSync extends it with
 * an id, reference ids and flags, so it also carries every base field. ItemSyncGet holds id, group
 * and parent id arrays, an optional type, last_update, limit and offset.
 */
namespace GarviDex.Models.Sync
{
    public abstract class ItemBaseSync
    {
        public long parent_id { get; set; }
        public bool has_child { get; set; }
        public ItemType? type { get; set; }
        /// <summary>
        /// This is a ulong, so it cannot be negative and may go beyond the range of long.
        /// </summary>
        public ulong code { get; set; }
        public string name { get; set; }
        public string fullname { get; set; }
        public string description { get; set; }
        public string articul { get; set; }
        public int kdt { get; set; }
        public uint min_quantity { get; set; }
        public string icps { get; set; }
        public string comission_tin { get; set; }
        public string package_code { get; set; }
        public bool is_labeled { get; set; }
    }

    public class ItemSync : ItemBaseSync
    {
        public long id { get; set; }
        public long group_id { get; set; }
        /// <summary>
        /// These nullable ids stay null when missing, unlike group_id, vat_id and unit_id, which
        /// read as 0.
        /// </summary>
        public long? department_id { get; set; }
        public long vat_id { get; set; }
        public long unit_id { get; set; }
        public long? unit2_id { get; set; }
        public long? color_id { get; set; }
        public long? size_id { get; set; }
        public long? brand_id { get; set; }
        public long? producer_id { get; set; }
        public long? country_id { get; set; }
        public bool compound { get; set; }
        public bool deleted_mark { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    public class ItemSyncGet
    {
        public long[] ids { get; set; }
        public long[] group_ids { get; set; }
        /// <summary>
        /// Null means no type is set; limit and offset read as 0 when missing.
        /// </summary>
        public ItemType? type { get; set; }
        public long[] parent_ids { get; set; }
        public long last_update { get; set; }
        public int limit { get; set; }
        public int offset { get; set; }
    }
}
