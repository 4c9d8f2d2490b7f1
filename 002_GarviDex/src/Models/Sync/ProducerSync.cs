/*
 * Plain property classes: ProducerSync holds one producer's id, name, deleted flag and
 * last_update, and ProducerSyncGet holds an id array and last_update.
 */
namespace GarviDex.Models.Sync
{
    public class ProducerSync
    {
        public long id { get; set; }
        public string name { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    public class ProducerSyncGet
    {
        public long[] ids { get; set; }
        public long last_update { get; set; }
    }
}
