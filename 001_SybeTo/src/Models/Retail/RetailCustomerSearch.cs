/*
 * Customer inside RetailCardSearch; adds a phones string to the main phone and name.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Retail {
	public class RetailCustomerSearch {
		public long id { get; set; }
		public string main_phone { get; set; }
		public string full_name { get; set; }
		public string phones { get; set; }

	}
}
