/*
 * A request shape with last_update, limit and offset in place of an ids array, where both ints are
 * 0 when unset.
 */
namespace GarviDex.Models.Sync
{
    public class TranslationSyncGet
    {
        public long last_update { get; set; }
        public int limit { get; set; }
        public int offset { get; set; }
    }
}
