/*
 * Ordering by order, Price2 or quantity, each ascending at an odd value and descending at the next
 * even one.
 */
namespace SybeTo.Models.Promo
{
    public enum Promo3_OperationOrderType
    {
        Default = 0
        , OrderAsc = 1
        , OrderDesc = 2
        , OrderPrice2Asc = 3
        , OrderPrice2Desc = 4
        , OrderQuantityAsc = 5
        , OrderQuantityDesc = 6
    }
}
