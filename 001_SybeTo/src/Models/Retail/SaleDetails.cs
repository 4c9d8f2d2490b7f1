using Newtonsoft.Json;

namespace SybeTo.Models.Retail {
	public class SaleDetails {
		/// <summary>
		/// Ссылка на счетчик позиции. 
		/// </summary>
		public long position_counter { get; set; }
		/// <summary>
		/// Продаваемое количество
		/// </summary>
		public decimal units_counter { get; set; }
		/// <summary>
		/// флаг возвратной строки. 
		/// </summary>
		public bool is_return { get; set; }
	}
}
