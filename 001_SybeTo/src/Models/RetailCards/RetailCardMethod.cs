/*
 * Card requests Get (1) and AddWithCustomer (2); zero is Default.
 */
namespace SybeTo.Models.RetailCards
{
    public enum RetailCardMethod
    {
        Default = 0
        , Get = 1
        , AddWithCustomer = 2
    }
}
