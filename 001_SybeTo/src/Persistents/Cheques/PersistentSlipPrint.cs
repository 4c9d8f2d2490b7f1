/*
 * Prints a preformatted slip text on the configured printer as one page. Print builds a one-row
 * SlipPrintTemplate whose text is the #WELVOBEX#CR# marker, works out the printable width in
 * pixels from the paper width and printer resolution, and sends a PrintDocument whose PrintPage
 * handler draws the template rows from top to bottom. pd_PrintPage replaces the marker with the
 * trimmed slip, draws each row as a barcode, an image or text, and keeps the vertical position in
 * body_height. Print reports failures through ErrorNo and ErrorDescription instead of throwing.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.BarCode;
using SybeTo.Global.Settings;
using SybeTo.Models.Cheques;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace SybeTo.Persistents.Cheques
{
    // ReSharper disable once InconsistentNaming
    public class PersistentSlipPrint
    {
        /// <summary>
        /// Set only in Print's catch block, to 3035 and the deepest exception message; read them
        /// after Print returns false.
        /// </summary>
        public int ErrorNo { get; private set; }
        public string ErrorDescription { get; private set; }
        private void SetSuccess()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        /// <summary>
        /// Built anew in Print before printing; pd_PrintPage reads its body rows and margins.
        /// </summary>
        private SlipPrintTemplate template { get; set; }
        /// <summary>
        /// Despite the name, holds millimetres: the paper width in hundredths of an inch, divided
        /// by 100 and multiplied by 25.4.
        /// </summary>
        private double print_column_length_inch { get; set; }
        /// <summary>
        /// Paper width in printer pixels; rows span this width minus both template margins.
        /// </summary>
        private int printable_width { get; set; }
        /// <summary>
        /// Vertical drawing cursor in pixels, zero on a new instance and moved down after each
        /// drawn row.
        /// </summary>
        private int body_height { get; set; }
        /// <summary>
        /// Trimmed slip text that replaces every #WELVOBEX#CR# marker at draw time.
        /// </summary>
        private string WELVOBEX_CR_TEXT { get; set; }

        /// <summary>
        /// The slip is trimmed once here, so every "#WELVOBEX#CR#" marker is replaced by the
        /// trimmed text. A null slip throws here, before Print runs.
        /// </summary>
        public PersistentSlipPrint(string slip)
        {
            this.WELVOBEX_CR_TEXT = "";
            this.WELVOBEX_CR_TEXT = slip.Trim();
        }

        /// <summary>
        /// Returns true once the document has been sent to the printer, and false if any step
        /// throws.
        /// </summary>
        public bool Print() 
        {
            try
            {
                this.template = new SlipPrintTemplate();
                // The single row carries only the marker, so unless it has a barcode type or image
                // source, it takes pd_PrintPage's text branch and prints the whole slip as one
                // text block.
                var new_line = new ChequeString() { alignment = 1, interval = 0, text = "#WELVOBEX#CR#", font = new Font("Tahoma", 8.0f) };
                this.template.body = new ChequeString[] { new_line };



                PrintDocument printDoc = new PrintDocument();
                printDoc.PrintPage += this.pd_PrintPage;
                // StandardPrintController prints without the progress dialog that PrintDocument
                // shows by default.
                printDoc.PrintController = new StandardPrintController();
                printDoc.PrinterSettings.PrinterName = Setting.device_management.PrinterName;                
                // Paper size and resolution are read only after this call, so anything it sets on
                // printDoc feeds the width below.
                renriDex.PrintPageResolution.Match(printDoc);
                float prnt_resolution_x = printDoc.PrinterSettings.DefaultPageSettings.PrinterResolution.X;
                // Example: a paper width of 315 hundredths of an inch gives 3.15 × 25.4 = 80.01
                // mm.
                this.print_column_length_inch = printDoc.PrinterSettings.DefaultPageSettings.PaperSize.Width / 100d * 25.4;
                this.printable_width = renriDex.PrintLayoutHelper.MillimetersToPixels((float)print_column_length_inch, prnt_resolution_x);

                // Print raises PrintPage synchronously, and the handler never sets HasMorePages,
                // so the slip prints as one page.
                printDoc.Print();
                return true;
            }
            catch (Exception Err)
            {
                // Takes the deepest message down to two levels, so a wrapped printer error shows
                // instead of its wrapper.
                string new_message = Err.Message;
                if (Err.InnerException != null)
                {
                    new_message = Err.InnerException.Message;
                    if (Err.InnerException.InnerException != null)
                    {
                        new_message = Err.InnerException.InnerException.Message;
                    }
                }
                this.ErrorNo = 3035;
                this.ErrorDescription = new_message;
                return false;
            }
        }

        /// <summary>
        /// Only this one marker is recognised; text without it passes through unchanged.
        /// </summary>
        private string detect_special_variables(string text) 
        {
            text = text.Replace("#WELVOBEX#CR#", this.WELVOBEX_CR_TEXT);
            return text;
        }

        /// <summary>
        /// Walks the template body once, in order; each row has its own try block, so one bad row
        /// does not stop the rest.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (this.template.body != null)
            {
                foreach (ChequeString row in this.template.body)
                {
                    try
                    {
                        // From here on, coordinates, margins and sizes are device pixels, matching
                        // printable_width.
                        e.Graphics.PageUnit = GraphicsUnit.Pixel;

                        // A positive barcode_type wins, then a non-blank img_src; otherwise the
                        // row is drawn as text.
                        if (row.barcode_type > 0)
                        {
                            object symbology = new object();
                            // 1 is Code 128, 2 is EAN-13, and 3 is QR with byte compaction, error
                            // correction level Q and an automatic version; any other positive
                            // value falls back to EAN-13.
                            switch (row.barcode_type)
                            {
                                case 1: symbology = new Code128Generator(); break;
                                case 2: symbology = new EAN13Generator(); break;
                                case 3: symbology = new QRCodeGenerator() { CompactionMode = QRCodeCompactionMode.Byte, ErrorCorrectionLevel = QRCodeErrorCorrectionLevel.Q, Version = QRCodeVersion.AutoVersion }; break;
                                default: symbology = new EAN13Generator(); break;
                            }

                            // The control is rendered off-screen to a bitmap that spans the
                            // printable width between the margins; adding 1 to row.alignment lines
                            // the values 0, 1 and 2 up with HorzAlignment's Near, Center and Far.
                            var barcode = new BarCodeControl()
                            {
                                Width = this.printable_width - this.template.margin_right - this.template.margin_left,
                                Height = row.barcode_height,
                                Font = row.font,
                                HorizontalAlignment = (HorzAlignment)(row.alignment + 1),
                                VerticalAlignment = VertAlignment.Center,
                                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
                                Orientation = BarCodeOrientation.Normal,
                                Module = row.barcode_module,
                                Text = detect_special_variables(row.text),
                                ShowText = row.barcode_show_text,
                                Symbology = (BarCodeGeneratorBase)symbology

                            };
                            Bitmap bm = new Bitmap(barcode.Width, barcode.Height);
                            barcode.DrawToBitmap(bm, barcode.ClientRectangle);
                            var img_rect = new System.Drawing.RectangleF(0, this.body_height, barcode.Width, row.barcode_height);
                            e.Graphics.DrawImage(bm, img_rect);

                            // The cursor moves down by the barcode height plus the row's interval.
                            this.body_height = this.body_height + (row.barcode_height + row.interval);
                        }
                        else if (!string.IsNullOrWhiteSpace(row.img_src))
                        {
                            // The path is plain concatenation with no separator added, so img_src
                            // must begin with a path separator to point inside the current
                            // directory.
                            var image = Image.FromFile(System.IO.Directory.GetCurrentDirectory() + row.img_src);
                            int image_x = 0;
                            // Example with printable_width 600, margins 10 and 10, and img_width
                            // 200: Near gives x 10, Center gives (600 - 220) / 2 = 190, Far gives
                            // 600 - 210 = 390; any other value leaves x at 0.
                            switch ((System.Drawing.StringAlignment)row.alignment)
                            {
                                case StringAlignment.Near: image_x = this.template.margin_left; break;
                                case StringAlignment.Center: image_x = ((this.printable_width) - (this.template.margin_left + this.template.margin_right + row.img_width)) / 2; break;
                                case StringAlignment.Far: image_x = (this.printable_width) - (row.img_width + this.template.margin_right); break;
                            }
                            var img_rect = new System.Drawing.RectangleF(image_x, this.body_height, row.img_width, row.img_height);
                            e.Graphics.DrawImage(image, img_rect);

                            this.body_height = this.body_height + (row.img_height + row.interval);
                        }
                        else
                        {
                            var row_text = detect_special_variables(row.text);
                            int get_height = 0;
                            // With interval 0, the box is one font height per newline-separated
                            // line; otherwise it is one font height plus the interval. For
                            // example, if PointsToPixels gives 20, three lines make a 60-pixel
                            // box.
                            if (row.interval == 0)
                            {
                                var lines = row_text.Split('\n');
                                get_height = renriDex.PrintLayoutHelper.PointsToPixels(row.font.Height, e.Graphics.DpiX) * lines.Length;
                            }
                            else
                            {
                                get_height = renriDex.PrintLayoutHelper.PointsToPixels(row.font.Height, e.Graphics.DpiX) + row.interval;
                            }

                            Rectangle R2 = new Rectangle(new Point(this.template.margin_left, this.body_height),
                                                     new Size(this.printable_width - this.template.margin_right - this.template.margin_left,
                                                               get_height));
                            StringFormat G = new StringFormat();
                            G.Alignment = (StringAlignment)row.alignment;
                            // Blank text is skipped after the box is measured, so it neither draws
                            // nor moves the cursor.
                            if (string.IsNullOrWhiteSpace(row_text)) continue;
                            e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, row.font, row_text, this.printable_width - this.template.margin_right - this.template.margin_left), row.font, Brushes.Black, R2, G);
                            // The cursor moves down by one font height plus the interval, however
                            // many lines the box held.
                            this.body_height = this.body_height + (renriDex.PrintLayoutHelper.PointsToPixels(row.font.Height, e.Graphics.DpiX) + row.interval);
                        }
                    }
                    catch (Exception)
                    {
                        // A failing row moves the cursor down by 12 points converted to pixels and
                        // prints a fixed fallback text there, so later rows continue below it.
                        this.body_height = this.body_height + renriDex.PrintLayoutHelper.PointsToPixels(12f, e.Graphics.DpiX);
                        e.Graphics.DrawString(
                            "خطا در نمایش",
                            new Font("Tahoma", 12f),
                            Brushes.Black, (float)0,
                            this.body_height);
                    }
                }
            }
        }
    }
}
