/*
 * A user row with login details, a language code, two nullable flags, deleted and last_update,
 * followed by company and contact fields.
 */
namespace GarviDex.Models.Sync
{
    public class UserSync
    {
        public long id { get; set; }
        public string name { get; set; }
        public string login { get; set; }
        public string password { get; set; }
        /// <summary>
        /// can_authorize and active are nullable, so null stays distinct from false, while deleted
        /// is a plain bool that is false by default.
        /// </summary>
        public bool? can_authorize { get; set; }
        public bool? active { get; set; }
        public string language_code { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
        /// <summary>
        /// Fields the sync partials read and write for this row.
        /// </summary>
        public string abbr { get; set; }
        public string address_full { get; set; }
        public string bulstat { get; set; }
        public long bulstat_type_id { get; set; }
        public string eik { get; set; }
        public string phone_1 { get; set; }
        public string phone_2 { get; set; }
    }
}
