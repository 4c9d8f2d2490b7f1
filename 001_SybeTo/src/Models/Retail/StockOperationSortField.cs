/*
 * Sort fields for stock operations numbered 1–6; zero is Default.
 */
namespace SybeTo.Models.Retail
{
    public enum StockOperationSortField
    {
        Default = 0
        , Order = 1
        , Price = 2
        , Price2 = 3
        , Amount = 4
        , Amount2 = 5
        , Quantity = 6
    }
}
