/*
 * Holds one image of an item: width, height, size, file content and last update time.
 */
using DevExpress.Utils.Extensions;
using Newtonsoft.Json;
using System;

namespace SybeTo.Models.Retail {
	public class ItemImage {
		public long id { get; set; }

		public long item_id { get; set; }

		public int width { get; set; }

		public int height { get; set; }

		public int size { get; set; }

		/// <summary>
		/// Newtonsoft.Json writes a byte array as a Base64 string.
		/// </summary>
		public byte[] file { get; set; }

		public System.DateTime last_update { get; set; }

	}
}
