/*
 * Represents a retail card that links a customer to a group, barcode, promotion program and expiry
 * date, all of which may be null. It also carries a bonus amount, an unlimited flag and an enabled
 * flag.
 */
#nullable enable
using GarviDex.Models.RetailCustomers;

namespace GarviDex.Models.RetailCards
{
    public class RetailCard
    {
        public long id { get; set; }
        public RetailCardGroup? group { get; set; }
        /// <summary>
        /// This is the only reference member here not marked nullable, so the nullable context
        /// treats the customer as always present.
        /// </summary>
        public RetailCustomer customer { get; set; }
        public string? barcode_value { get; set; }
        public BarcodeType? barcode_type { get; set; }
        public PromoProgram? promo { get; set; }
        public decimal bonus_amount { get; set; }
        public long date { get; set; }
        public bool unlimited { get; set; }
        public string? expiry_date { get; set; }
        public bool enabled { get; set; }
        public long last_update { get; set; }
    }
}
