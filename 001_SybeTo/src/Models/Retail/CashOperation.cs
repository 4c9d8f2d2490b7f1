using Newtonsoft.Json;
using System;

namespace SybeTo.Models.Retail {
	public class CashOperation {
		public long id { get; set; }
		public System.DateTime date { get; set; }
		/// <summary>
		/// Records which payment type the cash movement went through.
		/// </summary>
		public PaymentType payment_type { get; set; }
		public decimal value { get; set; }

		public CashOperationType type { get; set; }

		// The cash journal grid's names for the time, amount and kind of the operation.
		public System.DateTime time => date;
		public decimal amount => value;
		public string description => type?.name;
	}
}
