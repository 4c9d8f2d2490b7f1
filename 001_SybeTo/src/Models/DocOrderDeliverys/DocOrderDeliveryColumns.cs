/*
 * Column ids for delivery orders; Stock equals OrderStatusName (3) and OperatingCash equals Amount
 * (4), so each pair compares equal.
 */
namespace SybeTo.Models.DocOrderDeliverys
{
    public enum DocOrderDeliveryColumns
    {
        Default = 0
        , Date = 1
        , Code = 2
        , OrderStatusName = 3
        , Amount = 4
        , Stock = 3
        , OperatingCash = 4
        , Customer = 5
        , Card = 6
        , CurrencyName = 7
        , From = 9
    }
}
