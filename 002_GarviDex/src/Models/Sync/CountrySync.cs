/*
 * Plain property classes with no logic: CountrySync holds one country's names, codes and flags,
 * and CountrySyncGet holds an id array and last_update.
 */
namespace GarviDex.Models.Sync
{
    public class CountrySync
    {
        public long id { get; set; }
        public string name { get; set; }
        public string fullname { get; set; }
        public string code { get; set; }
        public string alfa2 { get; set; }
        public string alfa3 { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    public class CountrySyncGet
    {
        public long[] ids { get; set; }
        public long last_update { get; set; }
    }
}
