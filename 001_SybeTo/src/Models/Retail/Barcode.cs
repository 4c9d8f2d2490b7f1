/*
 * Holds one item barcode for Newtonsoft.Json, plus integer codes for its base flag.
 */
using Newtonsoft.Json;
using System;

namespace SybeTo.Models.Retail {
	public class Barcode {

		public long id { get; set; }
		public long item_id { get; set; }
		public string value { get; set; }
		/// <summary>
		/// The JSON key is base, a C# keyword, so the property name ends with an underscore.
		/// </summary>
		[JsonProperty("base")]
		public bool base_ { get; set; }
		public bool deleted { get; set; }
		public System.DateTime last_update { get; set; }

		/// <summary>
		/// item_barcodes.is_base values.
		/// </summary>
		public enum BaseType
		{
			False = 0,
			True = 1
		}

	}
}
