/*
 * ByAll is an alias of All (0); the other criteria run from 1 to 6.
 */
namespace SybeTo.Models.Retail
{
    public enum SearchCriteria
    {
        All = 0
        , ByAll = All
        , ByCode = 1
        , ByArticul = 2
        , ByName = 3
        , ByBarcode = 4
        , Custom = 5
        , ByLabel = 6
    }
}
