/*
 * Customer shown on a RetailCard: id, main phone, full name and a birthday-today flag.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Retail {
	public class RetailCustomer {
		public long id { get; set; }
		public bool is_birthday_today { get; set; }
		public string main_phone { get; set; }
		public string full_name { get; set; }
	}
}
