using Newtonsoft.Json;

namespace SybeTo.Models.Retail {
	public class SaleCounter {
		/// <summary>
		/// Ссылка на строку/счетчик продажи. 
		/// </summary>
		public long sale_counter { get; set; }
		/// <summary>
		/// Статус продажи.
		/// </summary>
		public int sale_status { get; set; }
		/// <summary>
		/// true-возврат по этой строке
		/// </summary>
		public bool is_return { get; set; }
	}
}
