/*
 * Holds input for creating a retail card together with customer details. The property initializers
 * set the values that any field left out keeps.
 */
namespace GarviDex.Models.RetailCards
{
    public class RetailCardAddWithCustomer
    {
        public long customer_id { get; set; } = 0;
        public string first_name { get; set; }
        public string middle_name { get; set; }
        public string main_phone { get; set; }
        public string last_name { get; set; }
        /// <summary>
        /// Newtonsoft.Json reads and writes sex as its enum name text rather than a number. It
        /// starts as none.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public GarviDex.Models.RetailCustomers.Sex sex { get; set; } = RetailCustomers.Sex.none;
        public string date_of_birth { get; set; }
        public string barcode_value { get; set; } = null;
        public long barcode_type_id { get; set; } = 1; // значение по умолчанию
        /// <summary>
        /// Both unlimited and enabled are nullable but start as true, so only an explicit null in
        /// the input clears them.
        /// </summary>
        public bool? unlimited { get; set; } = true;
        public string expiry_date { get; set; } = null;
        public bool? enabled { get; set; } = true;
    }
}
