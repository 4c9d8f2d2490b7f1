/*
 * Two shapes of a promo card setting row: PromoCardSettingSync carries value and a deleted flag,
 * while PromoCardSettingSyncGet keeps only id, program_id, key and last_update.
 */
namespace GarviDex.Models.Sync
{
    public class PromoCardSettingSync
    {
        public long id { get; set; }
        public long program_id { get; set; }
        public string key { get; set; }
        public string value { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    public class PromoCardSettingSyncGet
    {
        public long id { get; set; }
        public long program_id { get; set; }
        public string key { get; set; }
        public long last_update { get; set; }
    }
}
