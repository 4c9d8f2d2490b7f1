namespace GarviDex.Models.Sync
{
    /// <summary>
    /// A payment type row with a name, a cash flag, a short key, a kkm_code, an enabled value and
    /// an image URL string, plus deleted and last_update.
    /// </summary>
    public class PaymentTypeSync
    {
        public long id { get; set; }
        public string name { get; set; }
        public bool is_cash { get; set; }
        public short shortkey { get; set; }
        public long kkm_code { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
        public PaymentTypeSyncEnabled enabled { get; set; }
        public string image_url { get; set; }
    }
}
