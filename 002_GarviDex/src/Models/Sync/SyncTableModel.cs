/*
 * Identifies a sync table by id, with an internal name and a separate display name string.
 */
namespace GarviDex.Models.Sync
{
    public class SyncTableModel
    {
        long __id;
        string __name;
        string __display_name;
        public long id { get { return __id; } set { __id = value; } }
        public string name { get { return __name; } set { __name = value; } }
        public string display_name { get { return __display_name; } set { __display_name = value; } }
    }
}
