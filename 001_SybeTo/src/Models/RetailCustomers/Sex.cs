namespace SybeTo.Models.RetailCustomers
{
    /// <summary>
    /// Same values as SybeTo.Models.Retail.Sex but typed as long; convert between the two by
    /// number.
    /// </summary>
    public enum Sex: long
    {
        none = 1
        , male = 2
        , female = 3
    }
}
