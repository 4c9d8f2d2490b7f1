/*
 * Payment kind stored as int; Cash 1, Terminal 2, Other 3 and Default 0.
 */
namespace SybeTo.Models.VCR
{
    public enum ReceiptPaymentType : int
    {
        Default = 0
        , Cash = 1
        , Terminal = 2
        , Other = 3
    }
}
