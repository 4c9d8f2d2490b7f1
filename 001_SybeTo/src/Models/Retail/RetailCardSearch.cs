/*
 * A card as a search result; unlike RetailCard it adds promo name and unlimited flag, and keeps
 * expiry date as text.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Retail {
	public class RetailCardSearch {
		public long id { get; set; }
		public RetailCustomerSearch customer { get; set; }
		public string barcode_value { get; set; }
		public long promo_id { get; set; }
		public string promo_name { get; set; }
		public bool unlimited { get; set; }
		public string expiry_date { get; set; }
		public bool enabled { get; set; }

	}
}
