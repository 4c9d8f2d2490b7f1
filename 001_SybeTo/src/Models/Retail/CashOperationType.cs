/*
 * Names a kind of cash operation; CashOperation shows this name as its description.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Retail {
	public class CashOperationType {
		public long id { get; set; }
		public string name { get; set; }
	}
}
