/*
 * Holds an operation selector for delivery order requests and a status set in which New starts at
 * 22 and the rest count upward, so Canceled is 27 and Prepare_pay_return is 28.
 */
namespace GarviDex.Models.DocOrderDeliverys
{
    public enum DocOrderDeliveryMethod
    {
        Default,
        Get,
        SetOperatingCash,
        SetStatus,
        SetRetailCard,
        SetCourier
    }

    public enum DocOrderDelivery_StatusEnum
    {
        Default,
        New = 22,
        Approved,
        Processing,
        Prepare_pay,
        Finished,
        Canceled,
        Prepare_pay_return
    }
}
