/*
 * Plain property classes: BarcodeSync holds one barcode, and BarcodeSyncGet holds an item id array
 * and last_update.
 */
using Newtonsoft.Json;

namespace GarviDex.Models.Sync
{
    public class BarcodeSync
    {
        public long id { get; set; }
        public long item_id { get; set; }
        public long barcode_type_id { get; set; }
        public string value { get; set; }
        /// <summary>
        /// Named base_ because base is a C# keyword; the JSON name stays "base".
        /// </summary>
        [JsonProperty("base")]
        public bool base_ { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }
    public class BarcodeSyncGet
    {
        public long[] item_ids { get; set; }
        public long last_update { get; set; }
    }
}
