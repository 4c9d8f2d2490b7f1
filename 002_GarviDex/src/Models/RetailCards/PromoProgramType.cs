/*
 * Names a promotion program type by numeric id and carries its last update value.
 */
namespace GarviDex.Models.RetailCards
{
    public class PromoProgramType
    {
        public long id { get; set; }
        public string name { get; set; }
        public long last_update { get; set; }
    }
}
