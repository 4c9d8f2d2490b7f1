/*
 * Sale states Opened through Canceled as 1–6; zero is Default.
 */
namespace SybeTo.Models.Retail
{
    public enum SaleStatus
    {
        Default = 0
        , Opened = 1
        , Paying = 2
        , Closed = 3
        , Delayed = 4
        , DelayedPayment = 5
        , Canceled = 6
    }
}
