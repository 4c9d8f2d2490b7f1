/*
 * Describes one row of an update listing: a name, old and new version strings, a comment, the
 * project and status enums, a pos id and integer database version data.
 */
namespace GarviDex.Models.SYS
{
    public class UpdateGrid
    {
        string __name;
        string __old_ver;
        string __new_ver;
        string __comment;
        UpdateProject __project;
        long __pos_id;
        public string name { get { return __name; } set { __name = value; } }
        public string old_ver { get { return __old_ver; } set { __old_ver = value; } }
        public string new_ver { get { return __new_ver; } set { __new_ver = value; } }
        public string comment { get { return __comment; } set { __comment = value; } }
        public UpdateProject project { get { return __project; } set { __project = value; } }
        public long pos_id { get { return __pos_id; } set { __pos_id = value; } }
        /// <summary>
        /// This array stays null until it is assigned, so callers must check it before indexing; no
        /// link to db_old_ver is enforced.
        /// </summary>
        int[] __db_web_vers;
        public int[] db_web_vers { get { return __db_web_vers; } set { __db_web_vers = value; } }
        int __db_old_ver;
        public int db_old_ver { get { return __db_old_ver; } set { __db_old_ver = value; } }
        UpdateStatus __status;
        public UpdateStatus status { get { return __status; } set { __status = value; } }
    }
}
