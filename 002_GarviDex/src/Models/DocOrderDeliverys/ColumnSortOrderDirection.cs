/*
 * Sort direction choice where Default (0) comes before ASC (1) and DESC (2).
 */
namespace GarviDex.Models.DocOrderDeliverys
{
    public enum ColumnSortOrderDirection
    {
        Default,
        ASC,
        DESC
    }
}
