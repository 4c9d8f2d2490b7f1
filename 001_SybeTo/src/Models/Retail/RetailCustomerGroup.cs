/*
 * Has the same fields as RetailCardGroup: id, parent id, name, deleted flag and update time.
 */
using Newtonsoft.Json;
using System;

namespace SybeTo.Models.Retail {
	public class RetailCustomerGroup {
		public long id { get; set; }
		public long parent_id { get; set; }
		public string name { get; set; }
		public bool deleted { get; set; }
		public System.DateTime last_update { get; set; }

	}
}
