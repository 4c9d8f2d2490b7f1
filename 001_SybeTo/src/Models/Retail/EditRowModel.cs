/*
 * Carries decimal values for editing one row, with its unit given by UnitType from SybeTo.Helpers.
 */
using SybeTo.Helpers;

namespace SybeTo.Models.Retail
{
  public class EditRowModel
  {
    public decimal cheque_amount { get; set; }

    public decimal quantity { get; set; }

    public decimal price { get; set; }

    public decimal price2 { get; set; }

    public UnitType unit_type { get; set; }
  }
}
