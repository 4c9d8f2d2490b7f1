/*
 * Describes the sale cheque layout: margins, a font name and label texts, plus separate line
 * arrays for the header, positions, position totals, payments, payment totals and footer.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Cheques
{
    public class ChequeSale
    {
        public int margin_left { get; set; }
        public int margin_right { get; set; }
        public string font_name { get; set; }
        /// <summary>
        /// These four flags set whether storno positions and storno payments are shown, and whether
        /// they are struck out.
        /// </summary>
        public bool show_storno_position { get; set; }
        public bool strikeout_storno_position { get; set; }
        public bool show_storno_payment { get; set; }
        public bool strikeout_storno_payment { get; set; }
        public ChequeLangVariables variables { get; set; }
        public ChequeString[] header { get; set; }
        public ChequeString[] positions { get; set; }
        public ChequeString[] position_totals { get; set; }
        public ChequeString[] payments { get; set; }
        public ChequeString[] payment_totals { get; set; }
        public ChequeString[] footer { get; set; }
    }
}
