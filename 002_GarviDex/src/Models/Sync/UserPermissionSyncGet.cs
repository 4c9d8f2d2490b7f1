/*
 * A request shape that filters by the ids, user_ids and permission_ids arrays and a last_update
 * value.
 */
namespace GarviDex.Models.Sync
{
    public class UserPermissionSyncGet
    {
        public long[] ids { get; set; }
        public long[] user_ids { get; set; }
        public long[] permission_ids { get; set; }
        public long last_update { get; set; }
    }
}
