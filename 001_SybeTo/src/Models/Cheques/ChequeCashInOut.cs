/*
 * Describes a cash-in or cash-out cheque layout: its margins, its label texts and the lines to
 * print, in order.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Cheques
{
    public class ChequeCashInOut
    {
        public int margin_left { get; set; }
        public int margin_right { get; set; }
        public ChequeLangVariables variables { get; set; }
        public ChequeString[] body { get; set; }
    }
}
