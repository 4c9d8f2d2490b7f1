/*
 * Describes the session-opening report layout: its margins and its body lines, in print order.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Cheques
{
    public class ChequeOpenSessionReport
    {
        public int margin_left { get; set; }
        public int margin_right { get; set; }
        public ChequeString[] body { get; set; }
    }
}
