using SybeTo.Persistents.Retail;

namespace SybeTo
{
    /// <summary>
    /// Plain stand-in for the card terminal client that cancels a card payment and polls for the
    /// outcome. The terminal's protocol is not in the repository, so no terminal is reached: the
    /// cancel request reports failure and the payment form keeps the payment.
    /// </summary>
    internal class OECPayment
    {
        private readonly PersistentRetail persistent;

        public OECPayment(PersistentRetail _persistent)
        {
            persistent = _persistent;
        }

        public bool PayCancel(string pay_response_uuid)
        {
            return false;
        }

        public bool PayCancelRespond(string pay_response_uuid, out bool is_complete, out bool is_error)
        {
            is_complete = false;
            is_error = true;
            return false;
        }
    }
}
