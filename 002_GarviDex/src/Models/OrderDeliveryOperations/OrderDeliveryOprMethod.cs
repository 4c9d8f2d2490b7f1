/*
 * Action selector for order delivery operations: Default 0, then Get through Finish at 1 to 4.
 */
namespace GarviDex.Models.OrderDeliveryOperations
{
    public enum OrderDeliveryOprMethod
    {
        Default,
        Get,
        Send,
        SendToReturn,
        Finish
    }
}
