using Newtonsoft.Json;

namespace SybeTo.Models.Retail {
	/// <summary>
	/// Check customer for null before reading owner fields, because guest cards have no owner.
	/// Expired and disabled are separate flags, so check both.
	/// </summary>
	public class RetailCard {
		/// <summary>
		/// Идентификатор карты.
		/// </summary>
		public long id { get; set; }

		/// <summary>
		/// Информация о владельце карты. (Для гостевых карт будет null)
		/// </summary>
		public RetailCustomer customer { get; set; }

		/// <summary>
		/// штрихкод на карте.
		/// </summary>
		public string barcode_value { get; set; }

		/// <summary>
		/// Идентификатор скидки, на которую она привязана.
		/// </summary>
		public long promo_id { get; set; }

		/// <summary>
		/// Карта просрочена.
		/// </summary>
		public bool is_expired { get; set; }

		/// <summary>
		/// Карта включена.
		/// </summary>
		public bool enabled { get; set; }
	}
}
