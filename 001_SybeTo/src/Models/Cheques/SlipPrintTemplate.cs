/*
 * Describes the slip layout: margins and body lines. The right margin starts at 10 until a value
 * is assigned.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Cheques
{
    public class SlipPrintTemplate
    {
        public int margin_left { get; set; }
        public int margin_right { get; set; } = 10;
        public ChequeString[] body { get; set; }
    }
}
