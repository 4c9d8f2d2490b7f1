/*
 * Delivery operation requests Get, Send, SendToReturn and Finish as 1–4; zero is Default.
 */
namespace SybeTo.Models.OrderDeliveryOperations
{
    public enum OrderDeliveryOprMethod
    {
        Default = 0
        , Get = 1
        , Send = 2
        , SendToReturn = 3
        , Finish = 4
    }
}
