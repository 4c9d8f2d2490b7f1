/*
 * Names a group, tied by long id to an operating cash.
 */
namespace SybeTo.Models.Retail
{
  public class FastItemGroup
  {
    public long id { get; set; }

    public string name { get; set; }

    public long operating_cash_id { get; set; }

  }
}
