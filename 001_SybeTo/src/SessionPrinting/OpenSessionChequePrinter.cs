/*
 * Prints a session-opening receipt from a JSON template on the configured printer.
 * printReceiptNonFiscal loads the template into a shared field, computes the printable width in
 * pixels and calls Print. The PrintPage handler then lays out the body entries top to bottom, and
 * each entry is either an image or a text line whose placeholders stringFormat fills from
 * cashSessionCurrent. That session object must be assigned before printing, and the running Y
 * position persists in the instance.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using SybeTo.Models.Cheques;
using SybeTo.Global.Settings;
using CashInOutPrinting;
using SessionPrinting;

namespace SessionPrinting
{
    class OpenSessionChequePrinter
    {
        public string fileName { get; set; }
        /// <summary>
        /// stringFormat reads code, start_date, start_user and start_amount from this object, so it
        /// must be set before printReceiptNonFiscal is called.
        /// </summary>
        public SybeTo.Models.Retail.CashSessionCurrent cashSessionCurrent { get; set; }
        private SybeTo.Models.Cheques.ChequeOpenSessionReport chequeOpenSessionReport { get; set; }
        private double devicePaperWidthMM { get; set; }
        private int devicePaperWidth { get; set; }
        /// <summary>
        /// Pixel offset where the next entry begins. Nothing resets it, so repeated prints on one
        /// instance keep adding to it.
        /// </summary>
        private int Y { get; set; }

        /// <summary>
        /// Any exception from file reading, JSON parsing, printer selection or printing turns into
        /// a false result. Otherwise it returns true after Print completes.
        /// </summary>
        public bool printReceiptNonFiscal()
        {
            try
            {
                string cheque = System.IO.File.ReadAllText(fileName);

                chequeOpenSessionReport = JsonConvert.DeserializeObject<SybeTo.Models.Cheques.ChequeOpenSessionReport>(cheque);

                System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
                printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printForm_payment_PrintPage);
                printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
                printDocument.PrinterSettings.PrinterName = Setting.device_management.PrinterName;
                renriDex.PrintPageResolution.Match(printDocument);
                // The paper width comes in hundredths of an inch: 280 becomes 2.8 × 25.4 = 71.12
                // mm and is then converted to pixels using this X resolution.
                float devicePaperResolution = (float)printDocument.PrinterSettings.DefaultPageSettings.PrinterResolution.X;

                // get device paper width
                devicePaperWidthMM = (printDocument.PrinterSettings.DefaultPageSettings.PaperSize.Width / 100d) * (25.4);

                // convert devicePaperWidthMM to pixel
                devicePaperWidth = renriDex.PrintLayoutHelper.MillimetersToPixels((float)devicePaperWidthMM, devicePaperResolution);

                // The handler relies on chequeOpenSessionReport and devicePaperWidth, which is why
                // both are filled in before this call.
                printDocument.Print();
                return true;
            }
            catch (Exception es)
            {
                string error = es.Message;
                return false;
            }
        }

        private string stringFormat(string value)
        {
            // ##date## receives the current cheque number and ##time## receives the full
            // start_date text. The amount uses the shared decimal format string.
            value = value.Replace("##cashSessionCurrentCode##", cashSessionCurrent.code);
            value = value.Replace("##date##", Numbering.ChequeNumerator.GetCurrent().ToString());
            value = value.Replace("##time##", cashSessionCurrent.start_date.ToString());
            value = value.Replace("##cashierName##", cashSessionCurrent.start_user.name);
            value = value.Replace("##amount##", cashSessionCurrent.start_amount.ToString(Same.cd_551r_button.decimal_string_format));

            return value;
        }

        /// <summary>
        /// Only one page is produced because HasMorePages stays false. Entries are processed in
        /// body order, and a null body prints nothing.
        /// </summary>
        private void printForm_payment_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (chequeOpenSessionReport.body != null)
            {
                foreach (SybeTo.Models.Cheques.ChequeString cs in chequeOpenSessionReport.body)
                {
                    try
                    {
                        e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;

                        if (!string.IsNullOrWhiteSpace(cs.img_src))
                        {

                            System.Drawing.Image image = System.Drawing.Image.FromFile(Directory.GetCurrentDirectory() + cs.img_src);

                            int X = 0;
                            // Example on 384 px paper with margins 8 and 8 and img_width 128:
                            // Center gives (384 − 144) / 2 = 120 and Far gives 384 − 136 = 248.
                            // Near uses the left margin.
                            switch ((System.Drawing.StringAlignment)cs.alignment)
                            {
                                case System.Drawing.StringAlignment.Near:
                                    X = chequeOpenSessionReport.margin_left;
                                    break;

                                case System.Drawing.StringAlignment.Center:
                                    X = (devicePaperWidth - (chequeOpenSessionReport.margin_left + chequeOpenSessionReport.margin_right + cs.img_width)) / 2;
                                    break;

                                case System.Drawing.StringAlignment.Far:
                                    X = devicePaperWidth - (cs.img_width + chequeOpenSessionReport.margin_right);
                                    break;
                            }

                            System.Drawing.RectangleF rf = new System.Drawing.RectangleF(X, Y, cs.img_width, cs.img_height);

                            e.Graphics.DrawImage(image, rf);
                            // An image entry advances Y by its height and interval and draws no
                            // text.
                            Y = Y + (cs.img_height + cs.interval);
                        }
                        else
                        {
                            // This branch runs only when img_src is blank, so an entry never
                            // yields both an image and text. The box height is one font line in
                            // pixels plus the interval.
                            System.Drawing.Rectangle ContentLayout = new System.Drawing.Rectangle(new System.Drawing.Point(chequeOpenSessionReport.margin_left, Y), new System.Drawing.Size(devicePaperWidth - (chequeOpenSessionReport.margin_right + chequeOpenSessionReport.margin_left), renriDex.PrintLayoutHelper.PointsToPixels((float)cs.font.Height, e.Graphics.DpiX) + cs.interval));
                            System.Drawing.StringFormat sf = new System.Drawing.StringFormat()
                            {
                                Alignment = (System.Drawing.StringAlignment)cs.alignment
                            };

                            // JustifyText receives the width between the margins and the text with
                            // its placeholders already replaced.
                            e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, cs.font, stringFormat(cs.text), (devicePaperWidth - (chequeOpenSessionReport.margin_right + chequeOpenSessionReport.margin_left))), cs.font, System.Drawing.Brushes.Black, ContentLayout, sf);
                            Y = Y + (renriDex.PrintLayoutHelper.PointsToPixels((float)cs.font.Height, e.Graphics.DpiX) + cs.interval);
                        }
                    }
                    catch (Exception err)
                    {
                        string error = err.Message;
                        // After a failed entry, the next drawing position drops by 12 points and a
                        // fixed warning is drawn at X = 0. Processing then continues with the
                        // remaining entries.
                        Y = Y + renriDex.PrintLayoutHelper.PointsToPixels(12, e.Graphics.DpiX);
                        e.Graphics.DrawString("کاغذ شما کم می باشد", new System.Drawing.Font("B Titr", 12), System.Drawing.Brushes.Black, 0, Y);
                    }
                }
            }

        }
    }
}
