/*
 * Holds common, allowed and booked decimal quantities with a stock name and a firm name.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Retail {
	public class ItemQuantityPosOutcome {

		public decimal common { get; set; }
		public decimal allowed { get; set; }
		public decimal booked { get; set; }

		public string stock_name { get; set; }
		public string firm_name { get; set; }
	}
}
