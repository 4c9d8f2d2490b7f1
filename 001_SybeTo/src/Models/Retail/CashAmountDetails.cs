/*
 * Carries decimal cash figures: start, current and end amounts, plus income and outcome.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Retail {
	public class CashAmountDetails {
		public decimal current_amount { get; set; }
		public decimal start_amount { get; set; }
		public decimal income { get; set; }
		public decimal outcome { get; set; }
		public decimal end_amount { get; set; }

	}
}
