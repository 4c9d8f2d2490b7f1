/*
 * Carries a retail card's long id together with its barcode string.
 */
namespace SybeTo.Models.Retail
{
  public class AddRetailCard
  {
    public long retail_card_id { get; set; }

    public string retail_card_barcode { get; set; }
  }
}
