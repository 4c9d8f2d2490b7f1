/*
 * Delivery order status codes stored as long, starting at 22 rather than 1; Default is 0.
 */
namespace SybeTo.Models.DocOrderDeliverys
{
    public enum DocOrderDelivery_StatusEnum : long
    {
        Default = 0
        , New = 22
        , Approved = 23
        , Processing = 24
        , Paying = 25
        , Finished = 26
        , Canceled = 27
        , ReturnPaying = 28
        , ReturnProcessing = 31
        , OnProgress = Processing
        , Closed = Finished
        , Cancelled = Canceled
        , IntermedialApprove = 29
        , IntermedialCancel = 30
        , Expired = 32
    }
}
