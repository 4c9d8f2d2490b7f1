/*
 * Describes the delivery-info cheque layout: left and right margins plus the body lines, in print
 * order.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Cheques
{
    public class ChequeDocOrderDeliveryInfo
    {
        public int margin_left { get; set; }
        public int margin_right { get; set; }
        public ChequeString[] body { get; set; }
    }
}
