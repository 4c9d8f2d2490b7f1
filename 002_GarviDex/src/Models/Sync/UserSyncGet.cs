namespace GarviDex.Models.Sync
{
    public class UserSyncGet
    {
        /// <summary>
        /// The ids array is null, not empty, when the sender leaves it out.
        /// </summary>
        public long[] ids { get; set; }
        public long last_update { get; set; }
        /// <summary>
        /// Sell type of the users asked for.
        /// </summary>
        public int sell_type_id { get; set; }
    }
}
