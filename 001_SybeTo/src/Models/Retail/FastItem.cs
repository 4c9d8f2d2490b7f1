/*
 * Describes an item for quick selection, linked by long ids to a group and an operating cash, with
 * a price and favourite flag.
 */
namespace SybeTo.Models.Retail
{
  public class FastItem
  {
    public long id { get; set; }

    public long item_id { get; set; }

    public string item_name { get; set; }

    public string item_articul { get; set; }

    public long item_code { get; set; }

    public long group_id { get; set; }

    public long operating_cash_id { get; set; }

    public bool favourite { get; set; }

    public decimal price { get; set; }

    /// <summary>
    /// Raw image bytes, null until assigned.
    /// </summary>
    public byte[] item_image { get; set; }
  }
}
