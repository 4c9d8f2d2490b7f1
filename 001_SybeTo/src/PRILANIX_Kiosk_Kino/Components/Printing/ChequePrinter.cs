/*
 * Prints a sale receipt on the configured printer, using a JSON layout template filled with data
 * from the sale document, its stock operations and its payments. Print loads the template into
 * cheque, works out the printable width in pixels, then starts printing. PrintChequePage draws the
 * sections in this order: header, positions, position totals, payments, payment totals, footer. It
 * moves the shared y cursor down after each drawn line. Each template line's text has !-prefixed
 * placeholders replaced by the Replace* method for its section. Callers set path, document,
 * operations and payments before calling Print.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.BarCode;
using Newtonsoft.Json;
using SybeTo.Global.Settings;
using SybeTo.Models.Cheques;
using SybeTo.Models.Retail;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;

namespace PRILANIX_Kiosk_Kino.Components.Printing
{
  /// <summary>
  /// Holds the inputs for one receipt and the layout state that the drawing methods share while
  /// printing.
  /// </summary>
  internal class ChequePrinter
  {
    /// <summary>
    /// File path of the JSON receipt template that Print reads and deserializes into cheque.
    /// </summary>
    public string path { get; set; }

    /// <summary>
    /// Must be non-null before Print, because ReplaceDocumentVariables reads its status, code, date
    /// and cashier without a null check.
    /// </summary>
    public DocSale document { get; set; }

    /// <summary>
    /// May be null, in which case the positions section is skipped and totals print as zero;
    /// ReplacePositionVariables indexes this array by k.
    /// </summary>
    public StockOperation[] operations { get; set; }

    /// <summary>
    /// May be null, in which case the payments section is skipped and payment totals print as zero.
    /// </summary>
    public DocPaymentTMP[] payments { get; set; }

    /// <summary>
    /// Layout template deserialized by Print; it supplies every section's lines, the margins, the
    /// storno display flags and the fixed wording in variables.
    /// </summary>
    private ChequeSale cheque { get; set; }

    /// <summary>
    /// Paper width in millimetres, derived in Print from the printer's default paper size.
    /// </summary>
    private double paper_width { get; set; }

    /// <summary>
    /// Paper width in pixels at the printer's X resolution; every line and barcode width is this
    /// value minus margin_left and margin_right.
    /// </summary>
    private int page_width { get; set; }

    /// <summary>
    /// Vertical drawing cursor in pixels, shared by all sections and advanced after each barcode,
    /// image or text line.
    /// </summary>
    private int y { get; set; }

    /// <summary>
    /// Returns true once printing has been started, and false if any step throws: a missing
    /// template file, invalid JSON or a printer error.
    /// </summary>
    public bool Print()
    {
      try
      {
        string str = System.IO.File.ReadAllText(this.path);
        // The template must be loaded before Print() below, because PrintChequePage reads cheque
        // as soon as printing begins.
        this.cheque = JsonConvert.DeserializeObject<ChequeSale>(str);
        PrintDocument printDocument1 = new PrintDocument();
        printDocument1.PrintPage += new PrintPageEventHandler(this.PrintChequePage);
        // StandardPrintController prints without the progress dialog that the default
        // PrintDocument controller shows.
        printDocument1.PrintController = (PrintController)new StandardPrintController();
        printDocument1.PrinterSettings.PrinterName = Setting.device_management.PrinterName;
        renriDex.PrintPageResolution.Match(printDocument1);
        float x = (float)printDocument1.PrinterSettings.DefaultPageSettings.PrinterResolution.X;
        // PaperSize.Width is in hundredths of an inch, so it is divided by 100 and multiplied by
        // 25.4; for example, 315 becomes 3.15 in, which is 80.01 mm.
        this.paper_width = (double)printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width / 100.0 * 25.4;
        this.page_width = renriDex.PrintLayoutHelper.MillimetersToPixels((float)this.paper_width, x);
        // Raises PrintPage once; PrintChequePage never sets HasMorePages, so the whole receipt
        // goes on a single page.
        printDocument1.Print();
        return true;
      }
      catch (System.Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// Replaces document-level placeholders in a header or footer line. It returns an empty string
    /// when a line uses !prodavec and there is no seller, or uses any !card_ placeholder and there
    /// is no retail card. Such text lines are then left out of the header.
    /// </summary>
    private string ReplaceDocumentVariables(string s)
    {
      string val2 = "";
      if (this.document.status.HasValue)
      {
        // Delayed sales get a (D) suffix after the code; for example, code 000123 prints as
        // 000123(D).
        if (this.document.status.Value == SaleStatus.Delayed || this.document.status.Value == SaleStatus.DelayedPayment)
          val2 = "(D)";
      }
      s = s.Replace("!code", this.document.code + val2);
      s = s.Replace("!date", this.document.date.ToShortDateString());
      s = s.Replace("!time", this.document.date.ToShortTimeString());
      s = s.Replace("!smena", this.document.session_code);
      s = s.Replace("!kassir", this.document.cashier.name);
      // The line is dropped as a whole instead of printing an empty seller name.
      if (this.document.seller == null && s.Contains("!prodavec"))
        return string.Empty;
      s = s.Replace("!prodavec", this.document?.seller?.name);
      if (this.document.retail_card != null)
      {
        s = s.Replace("!card_code", this.document.retail_card.barcode_value);
        s = s.Replace("!card_phone", this.document.retail_card.customer.main_phone);
        s = s.Replace("!card_name", this.document.retail_card.customer.full_name);
        s = s.Replace("!card_old_score", this.document.promo_balance.ToString("0.00"));
        s = s.Replace("!card_used_score", this.document.promo_withdraw.ToString("0.00"));
        // Points accumulated by this sale, worked back from the balances: a new balance of 120, an
        // old balance of 100 and 30 points withdrawn give 120 - 100 + 30 = 50.
        decimal num = this.document.promo_new_balance - this.document.promo_balance + this.document.promo_withdraw;
        s = s.Replace("!card_accumulated_score", num.ToString("0.00"));
        s = s.Replace("!card_new_score", this.document.promo_new_balance.ToString("0.00"));
      }
      else
      {
        // Without a card, any line that mentions a card placeholder is dropped, so the caller
        // never sees an unfilled card value.
        if (s.Contains("!card_old_score"))
          return string.Empty;
        if (s.Contains("!card_used_score"))
          return string.Empty;
        if (s.Contains("!card_code"))
          return string.Empty;
        if (s.Contains("!card_phone"))
          return string.Empty;
        if (s.Contains("!card_name"))
          return string.Empty;
        if (s.Contains("!card_accumulated_score"))
          return string.Empty;
        if (s.Contains("!card_new_score"))
          return string.Empty;
      }
      // The sale or return wording comes from the template's own variables, so the printed text
      // can be changed in the JSON.
      s = !this.document.is_return ? s.Replace("!type", this.cheque.variables.type_sale) : s.Replace("!type", this.cheque.variables.type_return);
      // !uuid becomes the string form of the value from SybeTo.Global.Branch.GetPOSRef().
      s = s.Replace("!uuid", SybeTo.Global.Branch.GetPOSRef().ToString());
      s = s.Replace("!version", KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-362971669)) ^ 363051201));
      return s;
    }

    /// <summary>
    /// Fills one position line. k is the index into operations, and n is the printed row number;
    /// they can differ when storno positions are hidden.
    /// </summary>
    private string ReplacePositionVariables(int k, string s, int n)
    {
      s = s.Replace("!number", n.ToString());
      s = s.Replace("!name", this.operations[k].item.name);
      s = s.Replace("!code", this.operations[k].item.code.ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(196146255 >> 2 ^ 49088047)));
      s = s.Replace("!articul", this.operations[k].item.articul);
      // !m2 and the placeholders below are replaced before the bare !m at its own step. Since !m
      // is a prefix of !m1, !m2 and !m3, replacing it first would break them.
      s = s.Replace("!m2", this.operations[k].item.unit2.name);
      s = s.Replace("!kdt", this.operations[k].item.kdt.ToString());
      s = s.Replace("!size", this.operations[k].item.size.name);
      s = s.Replace("!color", this.operations[k].item.color.name);
      s = s.Replace("!brand", this.operations[k].item.brand.name);
      s = s.Replace("!producer", this.operations[k].item.producer.name);
      s = s.Replace("!country", this.operations[k].item.country.name);
      s = s.Replace("!m1", this.operations[k].item.department.name);
      s = s.Replace("!m3", this.operations[k].item.group.name);
      s = s.Replace("!m", this.operations[k].item.unit.name);
      s = s.Replace("!icps", this.operations[k].item.icps);
      s = s.Replace("!barcode", this.operations[k].barcode);
      s = s.Replace("!label", this.operations[k].label);
      s = s.Replace("!quantity", this.operations[k].quantity.ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~1958620718 ^ -1958680449)));
      s = s.Replace("!summ", (this.operations[k].price * this.operations[k].quantity).ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1260037456 - -309276540) ^ -950684798)));
      // !cost2 has to come before !cost, because !cost is a prefix of !cost2 and would otherwise
      // eat its first five characters.
      s = s.Replace("!cost2", this.operations[k].price2.ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(854026682 + 681307975) ^ 1535271087)));
      s = s.Replace("!cost", this.operations[k].price.ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1705138277 >> 1 ^ 852497820)));
      // Per-unit difference between price2 and price; for example, price2 100 and price 80 give
      // 20.
      s = s.Replace("!cjita", (this.operations[k].price2 - this.operations[k].price).ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(175369804 << 5 ^ 1316810798)));
      // The same difference for the whole quantity; for example, (100 - 80) × 3 gives 60.
      s = s.Replace("!vitstsj", (this.operations[k].price2 * this.operations[k].quantity - this.operations[k].price * this.operations[k].quantity).ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1666170608 << 1 ^ 962706318)));
      // A vat_value of -1 means the position has no VAT, and the template's tax_without_vat text
      // is printed in its place.
      if (this.operations[k].vat_value != -1M)
      {
        s = s.Replace("!vat", this.operations[k].vat_value.ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-130326928 ^ -1535296536 ^ 1548180534)));
        // VAT contained in a VAT-inclusive price, times the quantity: price 120 with a rate of 20
        // gives 120 × 20 / 120 = 20 per unit, so 40 for a quantity of 2.
        s = s.Replace("!vsvjd", (this.operations[k].quantity * (this.operations[k].price * this.operations[k].vat_value / (this.operations[k].vat_value + new Decimal(100)))).ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1888896202 << 6 ^ -630197202)));
      }
      else
      {
        s = s.Replace("!vat", this.cheque.variables.tax_without_vat);
        s = s.Replace("!vsvj", this.cheque.variables.tax_without_vat);
      }
      return s;
    }

    /// <summary>
    /// Totals over every operation, storno ones included. price2 gives the amount before discount,
    /// price gives the amount after it, and the two are subtracted to get the discount.
    /// </summary>
    private string ReplacePositionTotals(string s)
    {
      decimal sum = new Decimal();
      decimal sum_before_discount = new Decimal();
      if (this.operations != null)
        Array.ForEach<StockOperation>(this.operations, t =>
        {
          sum += t.price * t.quantity;
          sum_before_discount += t.price2 * t.quantity;
        });
      s = s.Replace("!tsjmsumm", sum_before_discount.ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-2131547395 + -1376920342) ^ 786447945)));
      // Discount total; for example, 300 before discount and 240 after gives 60.
      s = s.Replace("!csjmscid", (sum_before_discount - sum).ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~561659693 ^ -561710724)));
      s = s.Replace("!csjms_vjkc", sum.ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1446416851 ^ 1446488189)));
      return s;
    }

    /// <summary>
    /// Fills one payment line; k indexes payments in the same order the payments section walks
    /// them.
    /// </summary>
    private string ReplacePaymentVariables(int k, string s)
    {
      // A payment with a change_uuid is a change entry, so the template's change text is appended
      // after the payment type name.
      if (!string.IsNullOrWhiteSpace(this.payments[k].change_uuid))
        s = s.Replace("!name", this.payments[k].type.name + this.cheque.variables.change);
      else
        s = s.Replace("!name", this.payments[k].type.name);
      s = s.Replace("!summ", this.payments[k].value.ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-1014387118)) ^ 1014460058)));
      return s;
    }

    /// <summary>
    /// Totals the payments for the payment totals section. Storno entries, whether marked by
    /// has_storno or storno_uuid, are left out of both sums.
    /// </summary>
    private string ReplacePaymentTotals(string s)
    {
      decimal paid = new Decimal();
      decimal change = new Decimal();
      if (this.payments != null)
        Array.ForEach<DocPaymentTMP>(this.payments, t =>
        {
          // Ordinary payments (no change_uuid) add to paid, and change entries add to change, so
          // no entry is counted twice.
          if (!t.has_storno && string.IsNullOrWhiteSpace(t.storno_uuid) && string.IsNullOrWhiteSpace(t.change_uuid))
            paid += t.value;
          if (!t.has_storno && string.IsNullOrWhiteSpace(t.storno_uuid) && !string.IsNullOrWhiteSpace(t.change_uuid))
            change += t.value;
        });
      s = s.Replace("!bhmrhmj", paid.ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(800262398 ^ 800207184)));
      // Change is printed as its absolute value, so change entries stored as -50 print as 50.
      s = s.Replace("!cducjk", Math.Abs(change).ToString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(1080724610 - -1492119384) ^ -1722072058)));
      return s;
    }

    /// <summary>
    /// Draws the whole receipt in one pass, section by section. Each template line is drawn at the
    /// current y and then y moves down by that line's height plus its interval. Each line is
    /// wrapped in its own try, so one failing line does not stop the rest.
    /// </summary>
    private void PrintChequePage(object sender, PrintPageEventArgs e)
    {
      if (this.cheque.header != null)
      {
        foreach (ChequeString chequeString in this.cheque.header)
        {
          try
          {
            // Every coordinate below is in printer pixels, matching page_width.
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            // A barcode_type above zero makes the line a barcode: 1 is Code 128, 2 is EAN-13, 3 is
            // QR, and any other positive value falls back to EAN-13.
            if (chequeString.barcode_type > 0)
            {
              object obj = new object();
              switch (chequeString.barcode_type)
              {
                case 1:
                  obj = (object) new Code128Generator();
                  break;
                case 2:
                  obj = (object) new EAN13Generator();
                  break;
                case 3:
                  obj = (object) new QRCodeGenerator();
                  break;
                default:
                  obj = (object) new EAN13Generator();
                  break;
              }
              BarCodeControl barCodeControl1 = new BarCodeControl();
              barCodeControl1.Width = this.page_width - this.cheque.margin_right - this.cheque.margin_left;
              barCodeControl1.Height = chequeString.barcode_height;
              barCodeControl1.Font = chequeString.font;
              // The template uses 0, 1 and 2 for left, centre and right. Adding one lines these up
              // with DevExpress's Near, Center and Far and skips its Default member.
              barCodeControl1.HorizontalAlignment = (DevExpress.Utils.HorzAlignment) (chequeString.alignment + 1);
              barCodeControl1.VerticalAlignment = DevExpress.Utils.VertAlignment.Center;
              ((BaseControl) barCodeControl1).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
              barCodeControl1.Orientation = BarCodeOrientation.Normal;
              barCodeControl1.Module = (float) chequeString.barcode_module;
              ((Control) barCodeControl1).Text = this.ReplaceDocumentVariables(chequeString.text);
              barCodeControl1.ShowText = chequeString.barcode_show_text;
              barCodeControl1.Symbology = (BarCodeGeneratorBase) obj;
              BarCodeControl barCodeControl2 = barCodeControl1;
              // The barcode control is rendered off screen into a bitmap, which is then drawn at x
              // = 0 with the control's width and the line's barcode_height.
              Bitmap bitmap = new Bitmap(((Control) barCodeControl2).Width, ((Control) barCodeControl2).Height);
              ((Control) barCodeControl2).DrawToBitmap(bitmap, ((Control) barCodeControl2).ClientRectangle);
              RectangleF destRect = new RectangleF(0.0f, (float) this.y, (float) ((Control) barCodeControl2).Width, (float) chequeString.barcode_height);
              e.Graphics.DrawImage((Image) bitmap, destRect);
              this.y += chequeString.barcode_height + chequeString.interval;
            }
            else
            {
              int x;
              if (!string.IsNullOrWhiteSpace(chequeString.img_src))
              {
                // img_src is appended directly to the working directory path, so it must start
                // with a path separator, for example \logo.png.
                Image image = Image.FromFile(Directory.GetCurrentDirectory() + chequeString.img_src);
                switch (chequeString.alignment)
                {
                  case 0:
                    x = this.cheque.margin_left;
                    break;
                  case 1:
                    // Centring example: page_width 576, margins 10 and 10, and an image 200 wide
                    // give x = (576 - 220) / 2 = 178.
                    x = (this.page_width - (this.cheque.margin_left + this.cheque.margin_right + chequeString.img_width)) / 2;
                    break;
                  case 2:
                    x = this.page_width - (chequeString.img_width + this.cheque.margin_right);
                    break;
                  default:
                    x = 0;
                    break;
                }
                RectangleF destRect = new RectangleF((float) x, (float) this.y, (float) chequeString.img_width, (float) chequeString.img_height);
                e.Graphics.DrawImage(image, destRect);
                this.y += chequeString.img_height + chequeString.interval;
              }
              else
              {
                // The text box spans the width between the margins. Its height is the font height
                // converted by PointsToPixels plus the line's interval, the same amount y moves by
                // below.
                Rectangle rect = new Rectangle(new Point(this.cheque.margin_left, this.y), new Size(this.page_width - this.cheque.margin_right - this.cheque.margin_left, renriDex.PrintLayoutHelper.PointsToPixels(chequeString.font.Height, e.Graphics.DpiX) + chequeString.interval));
                StringFormat format = new StringFormat();
                format.Alignment = (StringAlignment) chequeString.alignment;
                string s = this.ReplaceDocumentVariables(chequeString.text);
                // A line that ReplaceDocumentVariables blanked out is skipped without moving y, so
                // it leaves no gap on the receipt.
                if (string.IsNullOrWhiteSpace(s))
                    continue;
                e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, chequeString.font, s, this.page_width - this.cheque.margin_right - this.cheque.margin_left), chequeString.font, Brushes.Black, (RectangleF) rect, format);
                this.y += renriDex.PrintLayoutHelper.PointsToPixels(chequeString.font.Height, e.Graphics.DpiX) + chequeString.interval;
              }
            }
          }
          catch (System.Exception)
          {
            // If a line fails, y moves down by 12 points' worth of pixels and a fixed 12-point
            // message is printed at the left edge instead.
            this.y += renriDex.PrintLayoutHelper.PointsToPixels(12f, e.Graphics.DpiX);
            e.Graphics.DrawString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(758675675 + 475303490) ^ 1233930003), new Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~310215370 ^ -310166247), 12f), Brushes.Black, 0.0f, (float) this.y);
          }
        }
      }
      // Every position template line is repeated for each operation, and the set of lines is
      // printed once per operation.
      if (this.cheque.positions != null && this.operations != null)
      {
        int k = 0;
        // n is the visible row number, starting at 1, and k is the array index; for example,
        // operations A, hidden storno B and C print as rows 1 and 2, with C read at k = 2.
        int n = 1;
        foreach (StockOperation stockOperation in this.operations)
        {
          bool flag = false;
          foreach (ChequeString chequeString in this.cheque.positions)
          {
            try
            {
              bool strikeout = false;
              // An operation counts as storno if has_storno is set or it has a storno_uuid.
              if (stockOperation.has_storno || !string.IsNullOrWhiteSpace(stockOperation.storno_uuid))
                strikeout = true;
              // When show_storno_position is off, every line of a storno operation is skipped, so
              // flag stays false and n is not advanced.
              if (!this.cheque.show_storno_position && strikeout)
                continue;
              // Storno positions that are shown get struck through only when
              // strikeout_storno_position is on; otherwise they print like ordinary positions.
              if (!this.cheque.strikeout_storno_position)
                strikeout = false;
              Font font = chequeString.font;
              // The strikeout font keeps the family and size of the template font, so the row
              // height computed from chequeString.font stays the same.
              if (strikeout)
                font = new Font(chequeString.font.FontFamily, chequeString.font.Size, FontStyle.Strikeout);
              e.Graphics.PageUnit = GraphicsUnit.Pixel;
              renriDex.PrintLayoutHelper.MillimetersToPixels((float) this.paper_width, e.Graphics.DpiX);
              Rectangle rect = new Rectangle(new Point(this.cheque.margin_left, this.y), new Size(this.page_width - this.cheque.margin_right - this.cheque.margin_left, renriDex.PrintLayoutHelper.PointsToPixels(chequeString.font.Height, e.Graphics.DpiX) + chequeString.interval));
              StringFormat format = new StringFormat();
              format.Alignment = (StringAlignment) chequeString.alignment;
              e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, font, this.ReplacePositionVariables(k, chequeString.text, n), this.page_width - this.cheque.margin_right - this.cheque.margin_left), font, Brushes.Black, (RectangleF) rect, format);
              this.y += renriDex.PrintLayoutHelper.PointsToPixels(chequeString.font.Height, e.Graphics.DpiX) + chequeString.interval;
              flag = true;
            }
            catch (System.Exception)
            {
              this.y += renriDex.PrintLayoutHelper.PointsToPixels(12f, e.Graphics.DpiX);
              e.Graphics.DrawString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(828878015 << 2 ^ -979373326), new Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1138027329 << 3 ^ 514202148), 12f), Brushes.Black, 0.0f, (float) this.y);
            }
          }
          ++k;
          // The row number only advances when at least one line of this operation was actually
          // drawn.
          if (flag)
            ++n;
        }
      }
      // Each position totals line goes through ReplacePositionTotals, which sums the operations
      // again for every line.
      if (this.cheque.position_totals != null)
      {
        foreach (ChequeString chequeString in this.cheque.position_totals)
        {
          try
          {
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            renriDex.PrintLayoutHelper.MillimetersToPixels((float) this.paper_width, e.Graphics.DpiX);
            Rectangle rect = new Rectangle(new Point(this.cheque.margin_left, this.y), new Size(this.page_width - this.cheque.margin_right - this.cheque.margin_left, renriDex.PrintLayoutHelper.PointsToPixels(chequeString.font.Height, e.Graphics.DpiX) + chequeString.interval));
            StringFormat format = new StringFormat();
            format.Alignment = (StringAlignment) chequeString.alignment;
            e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, chequeString.font, this.ReplacePositionTotals(chequeString.text), this.page_width - this.cheque.margin_right - this.cheque.margin_left), chequeString.font, Brushes.Black, (RectangleF) rect, format);
            this.y += renriDex.PrintLayoutHelper.PointsToPixels(chequeString.font.Height, e.Graphics.DpiX) + chequeString.interval;
          }
          catch (System.Exception)
          {
            this.y += renriDex.PrintLayoutHelper.PointsToPixels(12f, e.Graphics.DpiX);
            e.Graphics.DrawString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1249555857 ^ 1249637791), new Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-158612731 ^ -158694615), 12f), Brushes.Black, 0.0f, (float) this.y);
          }
        }
      }
      // Payment lines work like position lines, using the show_storno_payment and
      // strikeout_storno_payment flags, but here the index is the only counter.
      if (this.cheque.payments != null && this.payments != null)
      {
        int k = 0;
        foreach (DocPaymentTMP docPaymentTmp in this.payments)
        {
          foreach (ChequeString chequeString in this.cheque.payments)
          {
            try
            {
              bool strikeout = false;
              if (docPaymentTmp.has_storno || !string.IsNullOrWhiteSpace(docPaymentTmp.storno_uuid))
                strikeout = true;
              if (!this.cheque.show_storno_payment && strikeout)
                continue;
              if (!this.cheque.strikeout_storno_payment)
                strikeout = false;
              Font font = chequeString.font;
              if (strikeout)
                font = new Font(chequeString.font.FontFamily, chequeString.font.Size, FontStyle.Strikeout);
              e.Graphics.PageUnit = GraphicsUnit.Pixel;
              renriDex.PrintLayoutHelper.MillimetersToPixels((float) this.paper_width, e.Graphics.DpiX);
              Rectangle rect = new Rectangle(new Point(this.cheque.margin_left, this.y), new Size(this.page_width - this.cheque.margin_right - this.cheque.margin_left, renriDex.PrintLayoutHelper.PointsToPixels(chequeString.font.Height, e.Graphics.DpiX) + chequeString.interval));
              StringFormat format = new StringFormat();
              format.Alignment = (StringAlignment) chequeString.alignment;
              e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, font, this.ReplacePaymentVariables(k, chequeString.text), this.page_width - this.cheque.margin_right - this.cheque.margin_left), font, Brushes.Black, (RectangleF) rect, format);
              this.y += renriDex.PrintLayoutHelper.PointsToPixels(chequeString.font.Height, e.Graphics.DpiX) + chequeString.interval;
            }
            catch (System.Exception)
            {
              this.y += renriDex.PrintLayoutHelper.PointsToPixels(12f, e.Graphics.DpiX);
              e.Graphics.DrawString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1864206246 ^ -1864157100), new Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-994934727 ^ -994852843), 12f), Brushes.Black, 0.0f, (float) this.y);
            }
          }
          // k advances for every payment, whether shown or not, so ReplacePaymentVariables always
          // reads the payment currently being drawn.
          ++k;
        }
      }
      // Each payment totals line goes through ReplacePaymentTotals, which leaves out storno
      // entries.
      if (this.cheque.payment_totals != null)
      {
        foreach (ChequeString chequeString in this.cheque.payment_totals)
        {
          try
          {
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            renriDex.PrintLayoutHelper.MillimetersToPixels((float) this.paper_width, e.Graphics.DpiX);
            Rectangle rect = new Rectangle(new Point(this.cheque.margin_left, this.y), new Size(this.page_width - this.cheque.margin_right - this.cheque.margin_left, renriDex.PrintLayoutHelper.PointsToPixels(chequeString.font.Height, e.Graphics.DpiX) + chequeString.interval));
            StringFormat format = new StringFormat();
            format.Alignment = (StringAlignment) chequeString.alignment;
            e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, chequeString.font, this.ReplacePaymentTotals(chequeString.text), this.page_width - this.cheque.margin_right - this.cheque.margin_left), chequeString.font, Brushes.Black, (RectangleF) rect, format);
            this.y += renriDex.PrintLayoutHelper.PointsToPixels(chequeString.font.Height, e.Graphics.DpiX) + chequeString.interval;
          }
          catch (System.Exception)
          {
            this.y += renriDex.PrintLayoutHelper.PointsToPixels(12f, e.Graphics.DpiX);
            e.Graphics.DrawString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1159272377 ^ -1159223223), new Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(828878015 << 2 ^ -979373360), 12f), Brushes.Black, 0.0f, (float) this.y);
          }
        }
      }
      // The footer is the last section. It supports the same barcode, image and text lines as the
      // header, using the same document placeholders.
      if (this.cheque.footer == null)
        return;
      foreach (ChequeString chequeString in this.cheque.footer)
      {
        try
        {
          e.Graphics.PageUnit = GraphicsUnit.Pixel;
          // The barcode type is mapped the same way as in the header: 1 is Code 128, 2 is EAN-13,
          // 3 is QR, and anything else is EAN-13.
          if (chequeString.barcode_type > 0)
          {
            object obj = new object();
            switch (chequeString.barcode_type)
            {
              case 1:
                obj = (object) new Code128Generator();
                break;
              case 2:
                obj = (object) new EAN13Generator();
                break;
              case 3:
                obj = (object) new QRCodeGenerator();
                break;
              default:
                obj = (object) new EAN13Generator();
                break;
            }
            BarCodeControl barCodeControl1 = new BarCodeControl();
            barCodeControl1.Width = this.page_width - this.cheque.margin_right - this.cheque.margin_left;
            barCodeControl1.Height = chequeString.barcode_height;
            barCodeControl1.Font = chequeString.font;
            barCodeControl1.ForeColor = System.Drawing.Color.Black;
            barCodeControl1.HorizontalAlignment = (DevExpress.Utils.HorzAlignment) (chequeString.alignment + 1);
            barCodeControl1.VerticalAlignment = DevExpress.Utils.VertAlignment.Center;
            ((BaseControl) barCodeControl1).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            barCodeControl1.Orientation = BarCodeOrientation.Normal;
            barCodeControl1.Module = (float) chequeString.barcode_module;
            ((Control) barCodeControl1).Text = this.ReplaceDocumentVariables(chequeString.text);
            barCodeControl1.ShowText = chequeString.barcode_show_text;
            barCodeControl1.Symbology = (BarCodeGeneratorBase) obj;
            BarCodeControl barCodeControl2 = barCodeControl1;
            Bitmap bitmap = new Bitmap(((Control) barCodeControl2).Width, ((Control) barCodeControl2).Height);
            ((Control) barCodeControl2).DrawToBitmap(bitmap, ((Control) barCodeControl2).ClientRectangle);
            // The barcode is drawn from x = 0 with the width between the margins; alignment inside
            // that width comes from the control's HorizontalAlignment.
            RectangleF destRect = new RectangleF(0.0f, (float) this.y, (float) ((Control) barCodeControl2).Width, (float) chequeString.barcode_height);
            e.Graphics.DrawImage((Image) bitmap, destRect);
            this.y += chequeString.barcode_height + chequeString.interval;
          }
          else
          {
            int x;
            if (!string.IsNullOrWhiteSpace(chequeString.img_src))
            {
              Image image = Image.FromFile(Directory.GetCurrentDirectory() + chequeString.img_src);
              switch (chequeString.alignment)
              {
                case 0:
                  x = this.cheque.margin_left;
                  break;
                case 1:
                  x = (this.page_width - (this.cheque.margin_left + this.cheque.margin_right + chequeString.img_width)) / 2;
                  break;
                case 2:
                  x = this.page_width - (chequeString.img_width + this.cheque.margin_right);
                  break;
                default:
                  x = 0;
                  break;
              }
              RectangleF destRect = new RectangleF((float) x, (float) this.y, (float) chequeString.img_width, (float) chequeString.img_height);
              e.Graphics.DrawImage(image, destRect);
              this.y += chequeString.img_height + chequeString.interval;
            }
            else
            {
              Rectangle rect = new Rectangle(new Point(this.cheque.margin_left, this.y), new Size(this.page_width - this.cheque.margin_right - this.cheque.margin_left, renriDex.PrintLayoutHelper.PointsToPixels(chequeString.font.Height, e.Graphics.DpiX) + chequeString.interval));
              StringFormat format = new StringFormat();
              format.Alignment = (StringAlignment) chequeString.alignment;
              // In the footer, unlike the header, a line that ReplaceDocumentVariables blanked out
              // is still drawn as an empty string, and y still moves down by a full line.
              e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, chequeString.font, this.ReplaceDocumentVariables(chequeString.text), this.page_width - this.cheque.margin_right - this.cheque.margin_left), chequeString.font, Brushes.Black, (RectangleF) rect, format);
              this.y += renriDex.PrintLayoutHelper.PointsToPixels(chequeString.font.Height, e.Graphics.DpiX) + chequeString.interval;
            }
          }
        }
        catch (System.Exception)
        {
          this.y += renriDex.PrintLayoutHelper.PointsToPixels(12f, e.Graphics.DpiX);
          e.Graphics.DrawString(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1208075959 ^ -1207994041), new Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(923525444 ^ 923443560), 12f), Brushes.Black, 0.0f, (float) this.y);
        }
      }
    }
  }
}
