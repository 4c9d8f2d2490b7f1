namespace SybeTo.Models.Retail
{
    /// <summary>
    /// The seller a typed seller code names: retail_seller_id is the seller's user id, -1 when
    /// the code names no seller.
    /// </summary>
    public class SellerModel
    {
        public long retail_seller_id { get; set; }
    }

    /// <summary>
    /// Where the sale screen loads an item's picture from (a file path; empty when the item has
    /// no picture).
    /// </summary>
    public class ItemImageModel
    {
        public string url { get; set; } = "";
    }
}
