/*
 * Holds external promo data for a sale: promo, user, discount, points, operation and satus; string
 * fields start empty, not null.
 */
namespace SybeTo.Models.Retail
{
    public class ExternalPromoData
    {
        public long promo_id { get; set; }
        public string user_id { get; set; } = "";
        public decimal discount_amount { get; set; }
        public decimal points { get; set; }
        public string opr_id { get; set; } = "";
        public string opr_code { get; set; } = "";
        public int satus { get; set; }
    }
}
