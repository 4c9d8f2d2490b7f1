/*
 * Bundles an item id and a user id into one serializable object.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.Retail {
	public class ItemGetQuantityPosIncome {

		public long item_id { get; set; }
		public long user_id { get; set; }

	}
}
