using Newtonsoft.Json;

namespace SybeTo.Models.Retail {
	/// <summary>
	/// Amount per payment type; is_return marks money paid back.
	/// </summary>
	public class SessionPaymentSale {
		/// <summary>
		/// Сумма
		/// </summary>
		public decimal amount { get; set; }
		/// <summary>
		/// Тип платежа.
		/// </summary>
		public PaymentType payment_type { get; set; }
		/// <summary>
		/// true-возврат по этой строке
		/// </summary>
		public bool is_return { get; set; }
	}
}
