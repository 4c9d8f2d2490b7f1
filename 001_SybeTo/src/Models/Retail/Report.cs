/*
 * Gathers a sales report as three lists: payment totals by type, per-item sale details and sale
 * counters split by is_return. The constructor creates all three lists empty, so callers can add
 * rows at once without null checks. The detail classes keep sale and return figures side by side
 * and expose read-only aliases that simply return the stored values.
 */
using System.Collections.Generic;

namespace SybeTo.Models.Retail
{
  public class Report
  {
    public List<ReportPaymentDetails> payments { get; set; }

    public List<ReportSaleDetails> sale_details { get; set; }

    public List<ReportSaleCounter> counter { get; set; }


    /// <summary>
    /// Lists start empty rather than null; a setter can still replace them with null.
    /// </summary>
    public Report()
    {
      sale_details=new List<ReportSaleDetails>();

      payments=new List<ReportPaymentDetails>();

      counter=new List<ReportSaleCounter>();
    }

  }

  public class ReportSaleCounter
  {
    public long sale_counter { get; set; }
    public bool is_return { get; set; }
  }

  public class ReportPaymentDetails
  {
    public decimal sale_amount { get; set; }
    public decimal return_amount { get; set; }
    public string payment_type_name { get; set; }
    // the sales report grid's name for it
    public string payment_type => payment_type_name;
  }

  public class ReportSaleDetails
  {
    public long item_code { get; set; }

    public string item_name { get; set; }

    public string item_articul { get; set; }

    public string item_unit_name { get; set; }

    public decimal sale_quantity { get; set; }

    public decimal return_quantity { get; set; }

    public decimal sale_amount { get; set; }

    public decimal return_amount { get; set; }
    // the sales report grid's names for the quantities
    public decimal sale_qty => sale_quantity;
    /// <summary>
    /// Both aliases have no setter, so they always follow the stored quantities.
    /// </summary>
    public decimal return_qty => return_quantity;
  }
}
