/*
 * A permission row that holds a boolean value for a user_id and a permission_id, plus last_update,
 * and it has no deleted flag.
 */
namespace GarviDex.Models.Sync
{
    public class UserPermissionSync
    {
        public long id { get; set; }
        public long user_id { get; set; }
        public long permission_id { get; set; }
        public bool value { get; set; }
        public long last_update { get; set; }
    }
}
