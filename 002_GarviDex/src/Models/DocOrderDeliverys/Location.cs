/*
 * A point given as decimal longitude and latitude values.
 */
namespace GarviDex.Models.DocOrderDeliverys
{
    public class Location
    {
        public decimal longitude { get; set; }
        public decimal latitude { get; set; }
    }
}
