/*
 * Describes the session report layout: margins, a header and footer, and line sections for sale
 * totals, return totals, sale and return payments with their own totals, and cash totals.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Cheques
{
    public class ChequeSessionReport
    {
        public int margin_left { get; set; }
        public int margin_right { get; set; }
        public ChequeString[] header { get; set; }
        public ChequeString[] sale_totals { get; set; }
        public ChequeString[] payment_sale { get; set; }
        public ChequeString[] payment_sale_totals { get; set; }
        public ChequeString[] return_totals { get; set; }
        public ChequeString[] payment_return { get; set; }
        public ChequeString[] payment_return_totals { get; set; }
        public ChequeString[] cash_totals { get; set; }
        public ChequeString[] footer { get; set; }
    }
}
