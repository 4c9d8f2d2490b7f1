/*
 * Delivery order requests: one read (Get) and four setters; zero is Default.
 */
namespace SybeTo.Models.DocOrderDeliverys
{
    public enum DocOrderDeliveryMethod
    {
        Default = 0
        , Get = 1
        , SetOperatingCash = 2
        , SetStatus = 3
        , SetRetailCard = 4
        , SetCourier = 5
    }
}
