/*
 * One language row with an id, a code, a name, a deleted flag and a last_update number; deleted is
 * a flag kept on the row and is false by default.
 */
namespace GarviDex.Models.Sync
{
    public class LanguageSync
    {
        long __id;
        string __code;
        string __name;
        bool __deleted;
        long __last_update;

        public long id { get { return __id; } set { __id = value; } }
        public string code { get { return __code; } set { __code = value; } }
        public string name { get { return __name; } set { __name = value; } }
        public bool deleted { get { return __deleted; } set { __deleted = value; } }
        public long last_update { get { return __last_update; } set { __last_update = value; } }
    }
}
