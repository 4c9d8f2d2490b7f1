/*
 * Column identifiers for delivery order lists, each given an explicit number from Default at 0 up
 * to From at 9.
 */
namespace GarviDex.Models.DocOrderDeliverys
{
    public enum DocOrderDeliveryColumns
    {
        Default = 0,
        Date = 1,
        Code = 2,
        Stock = 3,
        OperatingCash = 4,
        Customer = 5,
        Card = 6,
        CurrencyName = 7,
        OrderStatusName = 3,
        Amount = 4,
        From = 9
    }
}
