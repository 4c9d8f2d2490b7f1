/*
 * Holds the label texts for change, the sale and return types, cash in and out, the closed state
 * and tax without VAT.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Cheques
{
    public class ChequeLangVariables
    {
        public string change { get; set; }
        public string type_sale { get; set; }
        public string type_return { get; set; }
        public string cash_in { get; set; }
        public string cash_out { get; set; }
        public string closed { get; set; }
        public string tax_without_vat { get; set; }
    }
}
