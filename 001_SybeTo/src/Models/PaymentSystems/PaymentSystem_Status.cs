/*
 * Payment status as long; Error (-1) is the only value below Default (0).
 */
namespace SybeTo.Models.PaymentSystems
{
    public enum PaymentSystem_Status: long
    {
        Error = -1
        , Default = 0
        , Created = 1
        , Processing = 2
        , Paid = 3
        , CancelProcessing = 4
        , Canceled = 5
    }
}
