/*
 * Long-backed column selector for sorting couriers: Default is 0, and the named columns run 1 to
 * 4.
 */
namespace GarviDex.Models.DocOrderDeliverys
{
    public enum DeliveryCourier_SortOrderColumn : long
    {
        Default,
        Id = 1L,
        Name = 2L,
        Description = 3L,
        LastUpdate = 4L
    }
}
