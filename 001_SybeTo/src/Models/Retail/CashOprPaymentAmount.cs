/*
 * Groups six decimal amounts, one per cash operation field; each is zero until a caller sets it.
 */
namespace SybeTo.Models.Retail
{
  public class CashOprPaymentAmount
  {
    public decimal opr_sale { get; set; }
    public decimal opr_retun { get; set; }
    public decimal opr_cash_in { get; set; }
    public decimal opr_cash_out { get; set; }
    public decimal opr_change_out { get; set; }
    public decimal opr_change_in { get; set; }
  }
}
