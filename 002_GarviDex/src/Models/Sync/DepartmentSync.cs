namespace GarviDex.Models.Sync
{
    /// <summary>
    /// Department record. Removal is sent through the deleted flag.
    /// </summary>
    public class DepartmentSync
    {
        public long id { get; set; }
        public string name { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }
}
