/*
 * Holds one delivery order document as plain properties. Nested objects for customer, source,
 * delivery type, courier and location sit beside bare id fields, so callers may fill either form.
 * Dates and update stamps are long numbers. Only delivery_date is nullable, so an unset delivery
 * date stays null rather than zero.
 */
using GarviDex.Models.RetailCustomers;

namespace GarviDex.Models.DocOrderDeliverys
{
    public class DocOrderDelivery
    {
        public long id { get; set; }
        public long date { get; set; }
        public string code { get; set; }
        public long stock_id { get; set; }
        /// <summary>
        /// The customer object and customer_id are separate properties, and nothing here keeps them
        /// in step.
        /// </summary>
        public RetailCustomer customer { get; set; }
        public long customer_id { get; set; }
        public long card_id { get; set; }
        public string card_barcode_value { get; set; }
        public long operating_cash_id { get; set; }
        public decimal amount { get; set; }
        public long status_id { get; set; }
        public long? delivery_date { get; set; }
        public string description { get; set; }
        public string address { get; set; }
        public string phone { get; set; }
        public DeliveryFrom from { get; set; }
        public long from_id { get; set; }
        public DeliveryType delivery_type { get; set; }
        public DeliveryCourier courier { get; set; }
        public Location location { get; set; }
        public long price_type_id { get; set; }
        public string qrcodeurl { get; set; }
        public bool blocked { get; set; }
        public bool deleted_mark { get; set; }
        public long last_update { get; set; }
    }
}
