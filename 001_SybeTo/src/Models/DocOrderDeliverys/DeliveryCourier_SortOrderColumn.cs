/*
 * Columns a courier list can be sorted by, stored as long; zero is Default.
 */
namespace SybeTo.Models.DocOrderDeliverys
{
    public enum DeliveryCourier_SortOrderColumn : long
    {
        Default = 0
        , Id = 1
        , Name = 2
        , Description = 3
        , LastUpdate = 4
    }
}
