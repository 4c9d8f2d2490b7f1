/*
 * A color row with id, name, a deleted flag and last_update, and no logic.
 */
namespace GarviDex.Models.Sync
{
    public class ColorSync
    {
        public long id { get; set; }
        public string name { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }
}
