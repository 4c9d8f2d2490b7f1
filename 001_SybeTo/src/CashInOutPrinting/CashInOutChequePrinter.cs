/*
 * Prints a cash-in or cash-out receipt on the configured printer from a JSON template.
 * printReceiptNonFiscal reads and deserializes the template file, measures the paper width in
 * pixels and starts printing. The PrintPage handler then walks the template body from top to
 * bottom, drawing an optional image and a text line for each entry, and stringFormat fills the
 * placeholders in that text. The template, the paper width and the running Y position are shared
 * fields, so the handler depends on printReceiptNonFiscal having set them first.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using SybeTo.Models.Cheques;
using SybeTo.Global.Settings;
using CashInOutPrinting;

namespace CashInOutPrinting
{
    class CashInOutChequePrinter
    {
        public string fileName { get; set; }
        public SybeTo.Models.Retail.DocSale document { get; set; }
        /// <summary>
        /// Chooses the caption that fills ##cash_inOrOut##: 3 takes cash_in and 4 takes cash_out;
        /// any other value leaves the placeholder in the printed text.
        /// </summary>
        public long deviceType { get; set; }
        public decimal value { get; set; }
        private SybeTo.Models.Cheques.ChequeCashInOut cashInOut { get; set; }
        private double devicePaperWidthMM { get; set; }
        private int devicePaperWidth { get; set; }
        /// <summary>
        /// Running vertical offset in pixels for the next entry. Only additions touch it, so it
        /// carries over between entries and also between print calls on the same instance.
        /// </summary>
        private int Y { get; set; }
        /// <summary>
        /// Returns true once Print() returns, and false if reading, deserializing, printer setup or
        /// printing throws; the exception message is held only in a local.
        /// </summary>
        public bool printReceiptNonFiscal()
        {
            try
            {
                string cheque = System.IO.File.ReadAllText(fileName);

                cashInOut = JsonConvert.DeserializeObject<SybeTo.Models.Cheques.ChequeCashInOut>(cheque);

                System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
                printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printForm_payment_PrintPage);
                printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
                printDocument.PrinterSettings.PrinterName = Setting.device_management.PrinterName;
                renriDex.PrintPageResolution.Match(printDocument);
                // PaperSize.Width is in hundredths of an inch, so the next step turns, for
                // example, 315 into 3.15 in × 25.4 = 80.01 mm before converting it to pixels at
                // this horizontal resolution.
                float devicePaperResolution = (float)printDocument.PrinterSettings.DefaultPageSettings.PrinterResolution.X;

                // get device paper width
                devicePaperWidthMM = (printDocument.PrinterSettings.DefaultPageSettings.PaperSize.Width / 100d) * (25.4);

                // convert devicePaperWidthMM to pixel
                devicePaperWidth = renriDex.PrintLayoutHelper.MillimetersToPixels((float)devicePaperWidthMM, devicePaperResolution);

                // Print raises PrintPage, which reads cashInOut and devicePaperWidth, so both must
                // be assigned above this call.
                printDocument.Print();
                return true;
            }
            catch (Exception es)
            {
                string error = es.Message;
                return false;
            }
        }
        /// <summary>
        /// Replace changes every occurrence of a placeholder and leaves text without placeholders
        /// as it is. document and cashInOut must be set, or the member access throws, and the page
        /// handler's catch then prints its fallback message instead.
        /// </summary>
        private string stringFormat(string value)
        {
            value = value.Replace("##documentNumber##", Numbering.ChequeNumerator.GetCurrent().ToString());
            value = value.Replace("##date##", document.date.ToShortDateString());
            value = value.Replace("##time##", document.date.ToShortTimeString());
            value = value.Replace("##cashierName##", document.cashier.name);

            if (deviceType == 3)
            {

                value = value.Replace("##cash_inOrOut##", cashInOut.variables.cash_in);
            }


            else if (deviceType == 4)
                {
                value = value.Replace("##cash_inOrOut##", cashInOut.variables.cash_out);
            }

            value = value.Replace("##value##", this.value.ToString(Same.cd_551r_button.decimal_string_format));
            return value;
        }

        /// <summary>
        /// HasMorePages is never set, so everything lands on one page; body entries are stacked in
        /// order, each below the previous one.
        /// </summary>
        private void printForm_payment_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (cashInOut.body != null)
            {
                foreach (SybeTo.Models.Cheques.ChequeString cs in cashInOut.body)
                {
                    try
                    {
                        e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;

                        if (!string.IsNullOrWhiteSpace(cs.img_src))
                        {

                            // img_src is appended straight to the working directory path, so it
                            // needs a leading path separator to resolve inside that folder.
                            System.Drawing.Image image = System.Drawing.Image.FromFile(Directory.GetCurrentDirectory() + cs.img_src);

                            int X = 0;
                            // With a paper width of 576 px, margins of 10 and 10 and img_width
                            // 200: Center gives (576 − 220) / 2 = 178 and Far gives 576 − 210 =
                            // 366. Any other alignment value leaves X at 0.
                            switch ((System.Drawing.StringAlignment)cs.alignment)
                            {
                                case System.Drawing.StringAlignment.Near:
                                    X = cashInOut.margin_left;
                                    break;

                                case System.Drawing.StringAlignment.Center:
                                    X = (devicePaperWidth - (cashInOut.margin_left + cashInOut.margin_right + cs.img_width)) / 2;
                                    break;

                                case System.Drawing.StringAlignment.Far:
                                    X = devicePaperWidth - (cs.img_width + cashInOut.margin_right);
                                    break;
                            }

                            System.Drawing.RectangleF rf = new System.Drawing.RectangleF(X, Y, cs.img_width, cs.img_height);

                            e.Graphics.DrawImage(image, rf);
                            // The image pushes later content down by its height plus the entry's
                            // interval.
                            Y = Y + (cs.img_height + cs.interval);
                        }

                        // Every entry reaches this text step, including one that just drew an
                        // image. The box spans the width between the margins and is one font
                        // height, converted to pixels, plus the interval tall.
                        System.Drawing.Rectangle ContentLayout = new System.Drawing.Rectangle(new System.Drawing.Point(cashInOut.margin_left, Y), new System.Drawing.Size(devicePaperWidth - (cashInOut.margin_right + cashInOut.margin_left), renriDex.PrintLayoutHelper.PointsToPixels((float)cs.font.Height, e.Graphics.DpiX) + cs.interval));
                        System.Drawing.StringFormat sf = new System.Drawing.StringFormat()
                        {
                            Alignment = (System.Drawing.StringAlignment)cs.alignment
                        };

                        e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, cs.font, stringFormat(cs.text), (devicePaperWidth - (cashInOut.margin_right + cashInOut.margin_left))), cs.font, System.Drawing.Brushes.Black, ContentLayout, sf);
                        Y = Y + (renriDex.PrintLayoutHelper.PointsToPixels((float)cs.font.Height, e.Graphics.DpiX) + cs.interval);
                    }
                    catch (Exception err)
                    {
                        string error = err.Message;
                        // A failure in any entry, such as a missing image file or a null font or
                        // document field, moves Y down by 12 points in pixels and writes a fixed
                        // message at the left edge; the loop then goes on to the next entry.
                        Y = Y + renriDex.PrintLayoutHelper.PointsToPixels(12, e.Graphics.DpiX);
                        e.Graphics.DrawString("کاغذ شما کم می باشد", new System.Drawing.Font("B Titr", 12), System.Drawing.Brushes.Black, 0, Y);
                    }
                }
            }

        }
    }
}
