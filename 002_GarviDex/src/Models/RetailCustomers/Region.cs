/*
 * Names a region by id and carries a parent id and a last update value.
 */
namespace GarviDex.Models.RetailCustomers
{
    public class Region
    {
        public long id { get; set; }
        public long parent_id { get; set; }
        public string name { get; set; }
        public long last_update { get; set; }
    }
}
