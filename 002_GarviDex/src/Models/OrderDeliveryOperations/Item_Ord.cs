/*
 * Holds a short item description: an id, an unsigned numeric code, a name and an articul.
 */
namespace GarviDex.Models.OrderDeliveryOperations
{
    public class Item_Ord
    {
        public long id { get; set; }
        public ulong code { get; set; }
        public string name { get; set; }
        public string articul { get; set; }
    }
}
