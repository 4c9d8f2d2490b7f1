/*
 * Sort direction values; Default is zero, so an unset field reads as Default.
 */
namespace SybeTo.Models
{
    public enum ColumnSortOrderDirection
    {
        Default = 0,
        ASC = 1,
        DESC = 2
    }
}
