/*
 * Names a retail card group by id and carries a parent id and a last update value.
 */
namespace GarviDex.Models.RetailCards
{
    public class RetailCardGroup
    {
        public long id { get; set; }
        public long parent_id { get; set; }
        public string name { get; set; }
        public long last_update { get; set; }
    }
}
