/*
 * A translation row that pairs a variable_value with a translate_value for one language_id, plus
 * deleted and last_update.
 */
namespace GarviDex.Models.Sync
{
    public class TranslationSync
    {
        public long id { get; set; }
        public long language_id { get; set; }
        public string variable_value { get; set; }
        public string translate_value { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }
}
