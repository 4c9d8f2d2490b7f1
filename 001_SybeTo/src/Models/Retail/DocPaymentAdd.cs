/*
 * Carries one payment to add to a sale, linked by doc_sale_uuid, with its type id, value and any
 * change given.
 */
namespace SybeTo.Models.Retail
{
    public class DocPaymentAdd
    {
        public string doc_sale_uuid { get; set; }
        public long type_id { get; set; }
        public decimal value { get; set; }
        public bool has_change { get; set; }
        public decimal change_value { get; set; }
    }
}
