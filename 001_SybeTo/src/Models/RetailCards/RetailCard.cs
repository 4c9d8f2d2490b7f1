/*
 * Data-transfer shapes for retail loyalty cards and their lookups. RetailCard is the full record,
 * with group, customer, barcode type and promo program nested as objects.
 * RetailCardAddWithCustomer is a flat creation payload: it carries customer fields together with
 * card fields and refers to the barcode type by id. RetailCardGet filters and pages card queries.
 * The remaining classes are the lookup records that RetailCard nests.
 */
using Newtonsoft.Json;
using SybeTo.Models.RetailCustomers;
using System;

namespace SybeTo.Models.RetailCards
{
    public class RetailCard
    {
        public long id { get; set; }
        public RetailCardGroup group { get; set; }
        public RetailCustomers.RetailCustomer customer { get; set; }
        public string barcode_value { get; set; }
        public BarcodeType barcode_type { get; set; }
        public PromoProgram promo { get; set; }
        public decimal bonus_amount { get; set; }
        public long date { get; set; }
        public bool unlimited { get; set; }
        public string expiry_date { get; set; }
        public bool enabled { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    /// <summary>
    /// Creation payload that can carry a new customer's details and the card in one object, so the
    /// caller does not have to build nested RetailCustomer or BarcodeType objects.
    /// </summary>
    public class RetailCardAddWithCustomer
    {
        public long customer_id { get; set; }
        public string first_name { get; set; }
        public string middle_name { get; set; }
        public string main_phone { get; set; }
        public string last_name { get; set; }

        /// <summary>
        /// Newtonsoft's StringEnumConverter writes and reads sex as text rather than as its
        /// underlying integer.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public SybeTo.Models.RetailCustomers.Sex sex { get; set; }

        public string date_of_birth { get; set; }

        public string barcode_value { get; set; }
        public long barcode_type_id { get; set; }

        /// <summary>
        /// Sets defaults so that a payload built with only name and barcode fields still has a sex
        /// value, a barcode type id, and an unlimited, enabled card.
        /// </summary>
        public RetailCardAddWithCustomer()
        {
            sex = Sex.none;
            barcode_type_id = 1;
            unlimited = true;
            enabled = true;
        }

        /// <summary>
        /// Nullable here even though the constructor sets true, so it becomes null only if the
        /// caller explicitly assigns null.
        /// </summary>
        public bool? unlimited { get; set; }
        public string expiry_date { get; set; }
        public bool? enabled { get; set; }
    }

    public class RetailCardGet
    {
        public long[] ids { get; set; }
        /// <summary>
        /// Filter arrays by card id, group and customer, combined with free-text search.
        /// </summary>
        public long[] group_ids { get; set; }
        public long[] customer_ids { get; set; }
        public string search { get; set; }
        /// <summary>
        /// limit and offset page through results; both default to 0 when not set.
        /// </summary>
        public int limit { get; set; }
        public int offset { get; set; }
    }

    public class RetailCardGroup
    {
        public long id { get; set; }
        public long parent_id { get; set; }
        public string name { get; set; }
        public long last_update { get; set; }
    }

    public class BarcodeType
    {
        public long id { get; set; }
        public string name { get; set; }
        public long last_update { get; set; }
    }

    public class PromoProgram
    {
        public long id { get; set; }
        public string name { get; set; }
        public PromoProgramType type { get; set; }
        public bool active { get; set; }
        public int[] days { get; set; }
        /// <summary>
        /// The daily time window is held as TimeSpan, while start_date and end_date are plain
        /// strings.
        /// </summary>
        public TimeSpan start_time { get; set; }
        public TimeSpan end_time { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string description { get; set; }
        public long last_update { get; set; }
    }

    public class PromoProgramType
    {
        public long id { get; set; }
        public string name { get; set; }
        public long last_update { get; set; }
    }
}
