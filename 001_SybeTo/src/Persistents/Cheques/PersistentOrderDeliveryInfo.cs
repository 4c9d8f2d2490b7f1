/*
 * Prints a delivery slip for an order-delivery document from a JSON template whose path comes from
 * the device settings. Print loads the template into _cheque and computes the printable width from
 * the printer's paper size. It then starts the print, which calls print_PrintPage. That handler
 * walks the template's body lines and draws each one as a barcode, an image or text, moving a
 * shared vertical cursor down the page. FormatTextByValues fills each line's placeholders from
 * document, so document must be set before Print is called. Failures are reported through the bool
 * result together with ErrorNo and ErrorDescription.
 */
using SybeTo.Global.Settings;
using SybeTo.Models.Cheques;

using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraEditors;
using SybeTo.Models.DocOrderDeliverys;

namespace SybeTo.Persistents.Cheques
{
    public class PersistentOrderDeliveryInfo
    {
        public int ErrorNo { get; private set; }
        public string ErrorDescription { get; private set; }
        private void ErrorLog()
        {
            this.ErrorNo = 0;
            this.ErrorDescription = "";
        }
        /// <summary>
        /// Holds the values for the template placeholders. It is read only during printing, inside
        /// FormatTextByValues.
        /// </summary>
        public DocOrderDelivery document { get; set; }
        /// <summary>
        /// Set by Print before printing starts, and read by print_PrintPage for the margins and the
        /// body lines.
        /// </summary>
        private ChequeDocOrderDeliveryInfo _cheque;
        private double cheque_temp_height;
        private int cheque_temp_width;
        /// <summary>
        /// Vertical drawing position in pixels. It starts at the field default of zero, and each
        /// drawn line pushes it down by that line's height plus its interval.
        /// </summary>
        private int _current_temp_height;

        public bool Print()
        {
            try
            {
                // A missing template file stops the method with error 3021 before any printer
                // setup happens.
                if (!File.Exists(Setting.device_management.DocOrderDeliveryInfo_ChequePath))
                {
                    ErrorNo = 3021;
                    ErrorDescription = Resources.Localization.TemplateKeyNotFound;
                    return false;
                }

                string chequeFile = File.ReadAllText(Setting.device_management.DocOrderDeliveryInfo_ChequePath);
                // A malformed template makes DeserializeObject throw, and the catch below then
                // reports the failure as error 3035.
                _cheque = JsonConvert.DeserializeObject<ChequeDocOrderDeliveryInfo>(chequeFile);

                PrintDocument oDoc = new PrintDocument();
                oDoc.PrintPage += new PrintPageEventHandler(print_PrintPage);
                oDoc.PrintController = new StandardPrintController();
                oDoc.PrinterSettings.PrinterName = Setting.device_management.PrinterName;
                // Called before the resolution and the paper size are read, so the values read
                // below are whatever this call leaves on oDoc.
                renriDex.PrintPageResolution.Match(oDoc);
                // DPI Milimetr Conversion
                float PixelsPerInch = oDoc.PrinterSettings.DefaultPageSettings.PrinterResolution.X;
                // PaperSize.Width is in hundredths of an inch, so 315 gives 3.15 × 25.4 = 80.01
                // mm. That value goes through ToMMtoPixel with the horizontal resolution to give
                // the pixel width used for all layout.
                cheque_temp_height = (oDoc.PrinterSettings.DefaultPageSettings.PaperSize.Width / 100.0) * 25.4;
                cheque_temp_width = (int)((float)cheque_temp_height).ToMMtoPixel(PixelsPerInch);
                // StandardPrintController prints without a progress dialog. Print raises
                // PrintPage, and since the handler never sets HasMorePages, the job has a single
                // page.
                oDoc.Print();

                return true;
            }
            catch (Exception ex)
            {
                // Looks at most two levels of InnerException deep and keeps the deepest message
                // found. If an outer exception wraps A, which wraps B, the description becomes B's
                // message.
                var errorMessage = ex.Message;
                if (ex.InnerException != null)
                {
                    errorMessage = ex.InnerException.Message;
                    if (ex.InnerException.InnerException != null)
                    {
                        errorMessage = ex.InnerException.InnerException.Message;
                    }
                }

                ErrorNo = 3035;
                ErrorDescription = errorMessage;
                return false;
            }
        }
        /// <summary>
        /// Replaces %Code% on every call. After that, only the first branch whose placeholder
        /// appears in the text is applied, so a later placeholder from another branch is left as
        /// written; "%phone% %address%" replaces only %phone%. Date and time pairs are filled
        /// together in their branch. When an optional value is missing, the whole line becomes
        /// empty, and print_PrintPage then skips it.
        /// </summary>
        private string FormatTextByValues(string text)
        {
            text = text.Replace("%Code%", document.code);
            if (text.Contains("%Code%"))
            {
                return text.Replace("%Code%", document.code);
            }
            else if (text.Contains("%date%"))
            {
                // The document timestamps are Unix times, turned into local time and printed in
                // the current culture's short date or short time format.
                text = text.Replace("%date%", document.date.ConvertFromUnixTimestampLocal().ToShortDateString());
                if (text.Contains("%time%"))
                {
                    text = text.Replace("%time%", document.date.ConvertFromUnixTimestampLocal().ToShortTimeString());
                }

                return text;
            }
            else if (text.Contains("%time%"))
            {
                text = text.Replace("%time%", document.date.ConvertFromUnixTimestampLocal().ToShortTimeString());
                if (text.Contains("%date%"))
                {
                    text = text.Replace("%date%", document.date.ConvertFromUnixTimestampLocal().ToShortDateString());
                }
                return text;
            }
            else if (text.Contains("%delivery_date%"))
            {
                // delivery_date can be null. In that case the whole line is dropped rather than
                // printed with an empty gap.
                if (document.delivery_date == null)
                {
                    return "";
                }

                text = text.Replace("%delivery_date%", document.delivery_date.Value.ConvertFromUnixTimestampLocal().ToShortDateString());
                if (text.Contains("%delivery_time%"))
                {
                    text = text.Replace("%delivery_time%", document.delivery_date.Value.ConvertFromUnixTimestampLocal().ToShortTimeString());
                }

                return text;
            }
            else if (text.Contains("%delivery_time%"))
            {
                if (document.delivery_date == null)
                {
                    return "";
                }

                text = text.Replace("%delivery_time%", document.delivery_date.Value.ConvertFromUnixTimestampLocal().ToShortTimeString());
                if (text.Contains("%delivery_date%"))
                {
                    text = text.Replace("%delivery_date%", document.delivery_date.Value.ConvertFromUnixTimestampLocal().ToShortDateString());
                }

                return text;
            }
            else if (text.Contains("%customer%"))
            {
                // A null customer and a customer whose full name is blank are treated alike: the
                // line is blanked.
                if (document.customer == null)
                {
                    return "";
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(document.customer.full_name))
                    {
                        return "";
                    }
                    else
                    {
                        return text.Replace("%customer%", document.customer.full_name);
                    }
                }
            }
            else if (text.Contains("%card_barcode_value%"))
            {
                if (string.IsNullOrWhiteSpace(document.card_barcode_value))
                {
                    return "";
                }

                return text.Replace("%card_barcode_value%", document.card_barcode_value);
            }
            else if (text.Contains("%phone%"))
            {
                if (string.IsNullOrWhiteSpace(document.phone))
                {
                    return "";
                }

                return text.Replace("%phone%", document.phone);
            }
            else if (text.Contains("%address%"))
            {
                if (string.IsNullOrWhiteSpace(document.address))
                {
                    return "";
                }

                return text.Replace("%address%", document.address);
            }
            else if (text.Contains("%description%"))
            {
                if (string.IsNullOrWhiteSpace(document.description))
                {
                    return "";
                }

                return text.Replace("%description%", document.description);
            }
            else if (text.Contains("%department%"))
            {
                // Only the department object is checked for null here; its name is inserted
                // without a blank check.
                if (document.from == null)
                {
                    return "";
                }

                return text.Replace("%department%", document.from.name);
            }
            else if (text.Contains("%delivering_person%"))
            {
                if (document.courier == null)
                {
                    return "";
                }

                if (string.IsNullOrWhiteSpace(document.courier.name))
                {
                    return "";
                }

                return text.Replace("%delivering_person%", document.courier.name);
            }
            else if (text.Contains("%location%"))
            {
                if (document.location == null)
                {
                    return "";
                }

                // Builds a map search link from the latitude and longitude, each formatted with
                // ToSQLString and separated by a comma.
                return text.Replace("%location%", $"https://www.google.com/maps/search/?api=1&query={document.location.latitude.ToSQLString()},{document.location.longitude.ToSQLString()}");
            }

            // Text with no recognized placeholder besides %Code% is returned as it is.
            return text;
        }
        private void print_PrintPage(object sender, PrintPageEventArgs e)
        {
            // A template with no body still produces a printed page, just a blank one.
            if (_cheque.body != null)
            {
                foreach (ChequeString str in _cheque.body)
                {
                    try
                    {
                        #region DRAW BODY
                        // Pixel units make the drawing coordinates match cheque_temp_width and the
                        // template margins, which are in pixels.
                        e.Graphics.PageUnit = GraphicsUnit.Pixel;
                        // Each line is drawn one way only: a positive barcode_type wins, then a
                        // non-blank img_src, and anything else is drawn as text.
                        if (str.barcode_type > 0)
                        {
                            object BarcodeStyle = new object();
                            // Maps 1 to Code128, 2 to EAN-13 and 3 to a byte-mode QR code with the
                            // highest error correction; any other positive value falls back to
                            // EAN-13.
                            switch (str.barcode_type)
                            {
                                case 1:
                                    BarcodeStyle = new DevExpress.XtraPrinting.BarCode.Code128Generator();
                                    break;
                                case 2:
                                    BarcodeStyle = new DevExpress.XtraPrinting.BarCode.EAN13Generator();
                                    break;
                                case 3:
                                    BarcodeStyle = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator
                                    {
                                        CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte,
                                        ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.H,
                                        Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.AutoVersion
                                    };
                                    break;
                                default:
                                    BarcodeStyle = new DevExpress.XtraPrinting.BarCode.EAN13Generator();
                                    break;
                            }

                            // The template's alignment follows StringAlignment (0 Near, 1 Center,
                            // 2 Far). Adding 1 shifts it onto HorzAlignment, where 0 is Default,
                            // so for example 1 becomes Center.
                            DevExpress.XtraEditors.BarCodeControl barcodeControl = new DevExpress.XtraEditors.BarCodeControl()
                            {
                                Width = cheque_temp_width - _cheque.margin_right - _cheque.margin_left,
                                Height = str.barcode_height,
                                Font = str.font,
                                HorizontalAlignment = (DevExpress.Utils.HorzAlignment)(str.alignment + 1),
                                VerticalAlignment = DevExpress.Utils.VertAlignment.Center,
                                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
                                Orientation = DevExpress.XtraPrinting.BarCode.BarCodeOrientation.Normal,
                                Module = str.barcode_module,
                                Text = FormatTextByValues(str.text),
                                ShowText = str.barcode_show_text,
                                Symbology = (DevExpress.XtraPrinting.BarCode.BarCodeGeneratorBase)BarcodeStyle
                            };

                            // Renders the barcode control to a bitmap so it can be drawn onto the
                            // print graphics. The bitmap is placed at x 0 and spans the control's
                            // width.
                            Bitmap bmp = new Bitmap(barcodeControl.Width, barcodeControl.Height);
                            barcodeControl.DrawToBitmap(bmp, barcodeControl.ClientRectangle);

                            RectangleF rectangleF = new RectangleF(0.0f, _current_temp_height, barcodeControl.Width, str.barcode_height);
                            e.Graphics.DrawImage(bmp, rectangleF);

                            _current_temp_height = _current_temp_height + (str.barcode_height + str.interval);
                        }
                        else if (!string.IsNullOrWhiteSpace(str.img_src))
                        {

                            // img_src is joined directly onto the current directory with no
                            // separator added, so template paths need their own leading separator.
                            Image img = Image.FromFile(System.IO.Directory.GetCurrentDirectory() + str.img_src);

                            int width = 0;
                            // Sets the image's x position. With a width of 576, margins of 10 and
                            // an image 200 wide, Near gives 10, Center gives (576 − 220) / 2 = 178
                            // and Far gives 576 − 210 = 366.
                            switch ((StringAlignment)str.alignment)
                            {
                                case StringAlignment.Near:
                                    width = _cheque.margin_left;
                                    break;

                                case StringAlignment.Center:
                                    width = ((cheque_temp_width - (_cheque.margin_left + _cheque.margin_right + str.img_width)) / 2);
                                    break;

                                case StringAlignment.Far:
                                    width = cheque_temp_width - (str.img_width + _cheque.margin_right);
                                    break;
                            }

                            System.Drawing.RectangleF rectangleF = new System.Drawing.RectangleF(width, _current_temp_height, str.img_width, str.img_height);
                            e.Graphics.DrawImage(img, rectangleF);

                            _current_temp_height = _current_temp_height + (str.img_height + str.interval);
                        }
                        else
                        {
                            // The row height is the font height passed through ToMMtoPixel at the
                            // graphics DPI, plus the line interval; the rectangle spans the width
                            // between the margins.
                            Rectangle rectangle = new Rectangle(new Point(_cheque.margin_left, _current_temp_height),
                                                                new Size(cheque_temp_width - _cheque.margin_right - _cheque.margin_left, ((float)str.font.Height).ToMMtoPixel(e.Graphics.DpiX) + str.interval));

                            StringFormat format = new StringFormat
                            {
                                Alignment = (StringAlignment)str.alignment
                            };

                            string text = FormatTextByValues(str.text);
                            // Blank text, including lines blanked by FormatTextByValues, is
                            // skipped without moving the cursor, so no empty gap is left.
                            if (string.IsNullOrWhiteSpace(text))
                            {
                                continue;
                            }

                            e.Graphics.DrawString(e.Graphics.FixStringLengthOnChars(str.font, text, cheque_temp_width - _cheque.margin_right - _cheque.margin_left), str.font, Brushes.Black, rectangle, format);
                            _current_temp_height = _current_temp_height + (((float)str.font.Height).ToMMtoPixel(e.Graphics.DpiX) + str.interval);
                        }

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        var _ = ex.Message;
                        // A line that fails still moves the cursor down by 12 passed through
                        // ToMMtoPixel, and the loop goes on with the next line, so one bad line
                        // does not stop the rest of the page.
                        _current_temp_height = _current_temp_height + (12f).ToMMtoPixel(e.Graphics.DpiX);
                        e.Graphics.DrawString("", new Font("Arial", 12), Brushes.Black, 0, _current_temp_height);
                    }
                }
            }
        }
    }
}
