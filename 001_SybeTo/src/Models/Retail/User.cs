/*
 * Describes a user by id, name, login and password, with flags for authorization, activity and
 * deletion, a language code and last update time.
 */
using SybeTo.Global;

namespace SybeTo.Models.Retail
{
    public class User
    {
        public long id { get; set; }
        public string name { get; set; }
        public string login { get; set; }
        public string password { get; set; }
        public bool can_authorize { get; set; }
        public bool active { get; set; }
        public string language_code { get; set; }
        public bool deleted { get; set; }
        public System.DateTime last_update { get; set; }
    }
}
