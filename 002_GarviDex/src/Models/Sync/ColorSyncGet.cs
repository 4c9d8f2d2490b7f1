/*
 * A request shape that holds an ids array and a last_update value, and nothing more.
 */
namespace GarviDex.Models.Sync
{
    public class ColorSyncGet
    {
        public long[] ids { get; set; }
        public long last_update { get; set; }
    }
}
