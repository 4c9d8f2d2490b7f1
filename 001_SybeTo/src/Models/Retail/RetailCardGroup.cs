/*
 * Describes a named card group with a parent id, a deleted flag and its last update time.
 */
using Newtonsoft.Json;
using System;

namespace SybeTo.Models.Retail {
	public class RetailCardGroup {
		public long id { get; set; }
		public long parent_id { get; set; }
		public string name { get; set; }
		public bool deleted { get; set; }
		public System.DateTime last_update { get; set; }

	}
}
