/*
 * A named return reason with a description, separate enabled and deleted flags and a last update
 * time.
 */
using Newtonsoft.Json;
using System;

namespace SybeTo.Models.Retail {
	public class RetailReturnReason {

		public long id { get; set; }
		public string name { get; set; }
		public string description { get; set; }
		public bool enabled { get; set; }
		public bool deleted { get; set; }
		public System.DateTime last_update { get; set; }

	}
}
