/*
 * Prints a session report cheque. It fills a JSON layout template with figures from one cash
 * session, then draws the result on the configured printer. The caller sets the public data
 * properties and ChequePath, then calls Print. Print loads the template into the private cheque
 * field, measures the page width and starts a PrintDocument whose PrintPage handler draws every
 * section. Each section fills its placeholders with one of the Replace methods and moves down the
 * shared CurrentPageBuildHeight cursor, so sections print in the order the handler visits them.
 */
using Newtonsoft.Json;
using SybeTo.Global.Settings;
using SybeTo.Models.Cheques;
using SybeTo.Models.Retail;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace SybeTo.Persistents.Cheques
{
    /// <summary>
    /// Holds the session data to print and the layout state that Print and pd_PrintPage share. All
    /// layout values are kept in properties, so Print must run its setup before the print event
    /// reads them.
    /// </summary>
    public class PersistentSessionReportCheque
    {

        //---------------------------------------------------------------------------
        public string ChequePath { get; set; }
        /// <summary>
        /// Supplies the session code, dates, users and start and close amounts. When it is null,
        /// pd_PrintPage skips the header section.
        /// </summary>
        public CashSession session { get; set; }
        /// <summary>
        /// Searched by getSaleCounter on is_return and sale_status. It must be non-null whenever a
        /// totals section prints, because a foreach over null throws.
        /// </summary>
        public SaleCounter[] sale_counters { get; set; }
        /// <summary>
        /// Gives the position and unit counts per direction (sale or return); a null value skips
        /// both the sale totals and return totals sections.
        /// </summary>
        public SaleDetails[] sale_details { get; set; }
        /// <summary>
        /// Payment rows for both sales and returns in one array. The per-payment sections index
        /// into it by position, and the totals sections sum it by direction.
        /// </summary>
        public SessionPaymentSale[] payment_sale { get; set; }
        /// <summary>
        /// Cash movement figures used only by ReplacePaymentSummPattern; a null value skips the
        /// cash totals section.
        /// </summary>
        public CashOprPaymentAmount cash_total { get; set; }
        //---------------------------------------------------------------------------
        ChequeSessionReport cheque { get; set; }
        /// <summary>
        /// Paper width in millimetres, computed in Print from the default paper size.
        /// </summary>
        double CurrentPageWidth { get; set; }
        /// <summary>
        /// Paper width in pixels, computed in Print. Every section uses it to find the drawable
        /// width between cheque.margin_left and cheque.margin_right.
        /// </summary>
        int CurrentPageBuildWidth { get; set; }
        /// <summary>
        /// Vertical drawing cursor in pixels. It starts at 0 on a new instance and only ever grows,
        /// by one line height plus interval for each drawn line.
        /// </summary>
        int CurrentPageBuildHeight { get; set; }

        /// <summary>
        /// Returns a fresh SaleCounter that copies only sale_counter from the first entry matching
        /// both keys. For example, if entries (false,3,12) and (false,3,4) both exist, the result
        /// is 12.
        /// </summary>
        SaleCounter getSaleCounter(bool is_return, int sale_status)
        {
            SaleCounter sc = new SaleCounter();
            bool success = false;
            foreach (SaleCounter itm in sale_counters)
            {
                // The first match wins and break stops the search, so later duplicates with the
                // same keys are ignored.
                if (itm.is_return == is_return && itm.sale_status == sale_status)
                {
                    sc.sale_counter = itm.sale_counter;
                    success = true;
                    break;
                }
            }

            // With no match the count is 0, so the placeholder prints "0" instead of failing.
            if (success == false)
            {
                sc.sale_counter = 0;
            }
            return sc;
        }

        /// <summary>
        /// Same lookup as getSaleCounter, keyed only on is_return. It copies position_counter and
        /// units_counter from the first match, or uses zeros when nothing matches.
        /// </summary>
        SaleDetails getSaleDetails(bool is_return)
        {
            SaleDetails sd = new SaleDetails();
            bool success = false;
            foreach (SaleDetails itm in sale_details)
            {
                if (itm.is_return == is_return)
                {
                    sd.position_counter = itm.position_counter;
                    sd.units_counter = itm.units_counter;
                    success = true;
                    break;
                }
            }

            if (success == false)
            {
                sd.position_counter = 0;
                sd.units_counter = 0;
            }
            return sd;
        }

        //---------------------------------------------------------------------------
        public bool Print()
        {
            // The order matters: the template must be loaded and CurrentPageBuildWidth computed
            // before pd.Print, because pd_PrintPage reads both. Any exception from reading the
            // file, deserializing or printing makes the method return false instead of throwing.
            try
            {
                string cheque_json = File.ReadAllText(ChequePath);
                // Stored in the cheque field rather than a local, because the PrintPage handler
                // reads the template during pd.Print.
                cheque = JsonConvert.DeserializeObject<ChequeSessionReport>(cheque_json);
                PrintDocument pd = new PrintDocument();
                pd.PrintPage += pd_PrintPage;

                // StandardPrintController prints without the status dialog that the default
                // WinForms controller shows.
                pd.PrintController = new StandardPrintController();

                // The printer is chosen before the page settings are read below, so the resolution
                // and paper size come from this printer.
                pd.PrinterSettings.PrinterName = Setting.device_management.PrinterName;
                renriDex.PrintPageResolution.Match(pd);

                float printerResolutionInDpi = pd.PrinterSettings.DefaultPageSettings.PrinterResolution.X;
                // PaperSize.Width is in hundredths of an inch, so it is divided by 100 and
                // multiplied by 25.4. For example, 315 gives 3.15 in × 25.4 = 80.01 mm.
                CurrentPageWidth = ((pd.PrinterSettings.DefaultPageSettings.PaperSize.Width / 100.0) * 25.4);
                // Converts the millimetre width to pixels at the printer's horizontal resolution.
                // The result is truncated to int and used as the full build width.
                CurrentPageBuildWidth = (int)renriDex.PrintLayoutHelper.MillimetersToPixels((float)CurrentPageWidth, printerResolutionInDpi);


                pd.Print();
                return true;
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Fills the header placeholders from session. Every placeholder absent from the text is
        /// left unchanged, because string.Replace only rewrites matches.
        /// </summary>
        string ReplaceClosePattern(string text)
        {
            text = text.Replace("{SessionCode}", session.code);
            // PrintCounter.GetPrintNumber() is called on every header line, whether or not that
            // line contains {PrintNumber}.
            text = text.Replace("{PrintNumber}", PrintCounter.GetPrintNumber().ToString());
            text = text.Replace("{SessionStartDate}", session.start_date.ToString());
            text = text.Replace("{SessionStartUser}", session.start_user.name);
            // For a session that is still open, the end date and end user placeholders become
            // empty text. The code does this because close_user may not be set, and
            // close_user.name is read only in the closed branch.
            if (session.closed == false)
            {
                text = text.Replace("{SessionEndDate}", "");
                text = text.Replace("{SessionEndUser}", "");
            }
            else
            {
                text = text.Replace("{SessionEndDate}", session.close_date.ToString());
                text = text.Replace("{SessionEndUser}", session.close_user.name);
            }
            return text;
        }

        /// <summary>
        /// Fills the totals placeholders for one direction. The sale count comes from the counter
        /// with sale_status 3 and the invalid count from sale_status 6. Product and unit counts
        /// come from getSaleDetails for the same direction.
        /// </summary>
        string ReplaceSellTotalPattern(bool is_return, string text)
        {

            SaleCounter sc = this.getSaleCounter(is_return, 3);
            text = text.Replace("{TotSales}", sc.sale_counter.ToString());

            sc = this.getSaleCounter(is_return, 6);
            text = text.Replace("{NotValidSales}", sc.sale_counter.ToString());

            SaleDetails sd = this.getSaleDetails(is_return);
            text = text.Replace("{TotProducts}", sd.position_counter.ToString());

            text = text.Replace("{TotUnits}", sd.units_counter.ToString());

            return text;
        }

        /// <summary>
        /// Fills one payment line from payment_sale[index]. The index is a position in the whole
        /// array, which holds both sale and return rows, so callers pass the position of the row
        /// they are drawing.
        /// </summary>
        string ReplacePaymentSellPattern(int index, string text)
        {

            text = text.Replace("{PaymentName}", payment_sale[index].payment_type.name);
            // "N2" formats with two decimals and group separators in the current culture. For
            // example, 1234.5 becomes "1,234.50" under en-US.
            text = text.Replace("{PaymentAmount}", payment_sale[index].amount.ToString("N2"));

            return text;
        }

        /// <summary>
        /// Sums amount over every payment row with the requested direction. Rows [sale 10.00,
        /// return 3.00, sale 5.50] give 15.50 for sales and 3.00 for returns, and an empty array
        /// gives 0.00.
        /// </summary>
        string ReplacePaymentSellTotalPattern(bool is_return, string text)
        {
            decimal importe = 0;
            foreach (SessionPaymentSale itm in payment_sale)
            {
                if (itm.is_return == is_return)
                {
                    importe += itm.amount;
                }
            }

            text = text.Replace("{PaymentTotal}", importe.ToString("N2"));

            return text;
        }

        /// <summary>
        /// Fills the cash movement placeholders. The opening and closing amounts come from session
        /// and the other figures from cash_total, so both must be set for this section to draw
        /// text.
        /// </summary>
        string ReplacePaymentSummPattern(string text)
        {
            text = text.Replace("{OprAmountIn}", session.start_amount.ToString("N2"));
            text = text.Replace("{OprMovIn}", cash_total.opr_cash_in.ToString("N2"));
            text = text.Replace("{OprSale}", cash_total.opr_sale.ToString("N2"));
            text = text.Replace("{OprChangeIn}", cash_total.opr_change_in.ToString("N2"));
            text = text.Replace("{OprMovOut}", cash_total.opr_cash_out.ToString("N2"));
            text = text.Replace("{OprReturn}", cash_total.opr_retun.ToString("N2"));
            text = text.Replace("{OprChangeOut}", cash_total.opr_change_out.ToString("N2"));
            text = text.Replace("{OprAmountOut}", session.close_amount.ToString("N2"));

            return text;
        }

        //---------------------------------------------------------------------------
        //Aqui se encula el script de impresion
        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Header lines are drawn first, starting at the current CurrentPageBuildHeight. Each
            // line is either an image or a text line, and each one advances the cursor by its own
            // height plus str.interval.
            if (cheque.header != null && this.session != null)
            {
                foreach (ChequeString str in cheque.header)
                {
                    try
                    {
                        // The unit is set to pixels on every line so that the rectangles built
                        // from pixel widths and the cursor are measured in device pixels.
                        e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;

                        if (!String.IsNullOrWhiteSpace(str.img_src))
                        {
                            // img_src is appended directly to the working directory path, so it
                            // must begin with a path separator to form a valid path.
                            Image img = Image.FromFile(Directory.GetCurrentDirectory() + str.img_src);
                            System.Drawing.Point point = new System.Drawing.Point(0, 0);
                            // The alignment number is cast to StringAlignment, so 0, 1 and 2 mean
                            // Near, Center and Far.
                            switch ((StringAlignment)str.alignment)
                            {
                                case StringAlignment.Near:
                                    point.X = cheque.margin_left;
                                    break;
                                case StringAlignment.Center:
                                    // Centers the image within the width left after both margins.
                                    // With width 576, margins 10 and 10 and img_width 200, x =
                                    // (576 − 220) / 2 = 178.
                                    point.X = (CurrentPageBuildWidth - (cheque.margin_left + cheque.margin_right + str.img_width)) / 2;
                                    break;
                                case StringAlignment.Far:
                                    // Right-aligns the image against the right margin. With the
                                    // same numbers, x = 576 − (200 + 10) = 366.
                                    point.X = CurrentPageBuildWidth - (str.img_width + cheque.margin_right);
                                    break;
                            }
                            // The image is scaled to img_width × img_height from the template, not
                            // to its own pixel size, so the cursor advance below matches what was
                            // drawn.
                            RectangleF imgSize = new RectangleF(point.X, CurrentPageBuildHeight, str.img_width, str.img_height);
                            e.Graphics.DrawImage(img, imgSize);
                            this.CurrentPageBuildHeight = CurrentPageBuildHeight + (str.img_height + str.interval);
                        }
                        else
                        {
                            // The text box spans the drawable width (576 − 10 − 10 = 556 in the
                            // example above). Its height is font.Height passed through
                            // PointsToPixels, plus interval.
                            Rectangle rect1 = new Rectangle(new System.Drawing.Point(cheque.margin_left, CurrentPageBuildHeight), new System.Drawing.Size(CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left, (int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval));
                            StringFormat drawFormat1 = new StringFormat();
                            drawFormat1.Alignment = (StringAlignment)str.alignment;
                            // Placeholders are replaced first, then the text is run through
                            // JustifyText for the drawable width, and it is finally aligned inside
                            // rect1 by the line's own alignment.
                            e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, str.font, ReplaceClosePattern(str.text), CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left), str.font, Brushes.Black, rect1, drawFormat1);
                            // The cursor advance repeats the rectangle height, so the next line
                            // starts directly below this line's box.
                            this.CurrentPageBuildHeight = CurrentPageBuildHeight + ((int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval);
                        }

                    }
                    catch (Exception Error)
                    {
                        string msg = Error.Message;
                        // If a line throws, the cursor still moves down by 12 points' worth of
                        // pixels and a fixed marker is drawn at x = 0, so the lines after it keep
                        // printing.
                        this.CurrentPageBuildHeight = CurrentPageBuildHeight + (int)renriDex.PrintLayoutHelper.PointsToPixels(12, e.Graphics.DpiX);
                        e.Graphics.DrawString("----------ERROR IMG----------", new Font("Consolas", 12), Brushes.Black, 0, CurrentPageBuildHeight);

                    }

                }
            }

            // Sale totals section. It runs only if the template has lines and sale_details is set,
            // and it fills placeholders for non-return sales (is_return false).
            if (ArrayOpr.NotNullAndHasLength(cheque.sale_totals) && this.sale_details != null)
            {
                foreach (ChequeString str in cheque.sale_totals)
                {

                    try
                    {
                        e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                        float printerResolutionInDpi = e.Graphics.DpiX;
                        int pageWidth = (int)renriDex.PrintLayoutHelper.MillimetersToPixels((float)CurrentPageWidth, printerResolutionInDpi);

                        // This section and the ones after it use the same text line layout as the
                        // header: a margin-bounded rectangle, a justified string and the same
                        // cursor advance.
                        Rectangle rect1 = new Rectangle(new System.Drawing.Point(cheque.margin_left, CurrentPageBuildHeight), new System.Drawing.Size(CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left, (int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval));
                        StringFormat drawFormat1 = new StringFormat();
                        drawFormat1.Alignment = (StringAlignment)str.alignment;
                        e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, str.font, ReplaceSellTotalPattern(false, str.text), CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left), str.font, Brushes.Black, rect1, drawFormat1);
                        this.CurrentPageBuildHeight = CurrentPageBuildHeight + ((int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval);

                    }
                    catch (Exception Error)
                    {
                        string msg = Error.Message;
                        this.CurrentPageBuildHeight = CurrentPageBuildHeight + (int)renriDex.PrintLayoutHelper.PointsToPixels(12, e.Graphics.DpiX);
                        e.Graphics.DrawString("----------ERROR IMG----------", new Font("Consolas", 12), Brushes.Black, 0, CurrentPageBuildHeight);

                    }

                }
            }

            if (ArrayOpr.NotNullAndHasLength(cheque.payment_sale) && this.payment_sale != null)
            {
                // The position in payment_sale, counted over all rows, including returns, so that
                // ReplacePaymentSellPattern reads the row being drawn.
                int index = 0;
                // For each sale payment row, the whole payment_sale template block is drawn once.
                // For example, rows [Cash sale, Card return, Card sale] give blocks for indexes 0
                // and 2.
                foreach (SessionPaymentSale pop in this.payment_sale)
                {
                    if (pop.is_return == false)
                    {
                        foreach (ChequeString str in cheque.payment_sale)
                        {

                            try
                            {
                                e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                                float printerResolutionInDpi = e.Graphics.DpiX;
                                int pageWidth = (int)renriDex.PrintLayoutHelper.MillimetersToPixels((float)CurrentPageWidth, printerResolutionInDpi);

                                Rectangle rect1 = new Rectangle(new System.Drawing.Point(cheque.margin_left, CurrentPageBuildHeight), new System.Drawing.Size(CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left, (int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval));
                                StringFormat drawFormat1 = new StringFormat();
                                drawFormat1.Alignment = (StringAlignment)str.alignment;
                                e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, str.font, ReplacePaymentSellPattern(index, str.text), CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left), str.font, Brushes.Black, rect1, drawFormat1);
                                this.CurrentPageBuildHeight = CurrentPageBuildHeight + ((int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval);

                            }
                            catch (Exception Error)
                            {
                                string msg = Error.Message;
                                this.CurrentPageBuildHeight = CurrentPageBuildHeight + (int)renriDex.PrintLayoutHelper.PointsToPixels(12, e.Graphics.DpiX);
                                e.Graphics.DrawString("----------ERROR IMG----------", new Font("Consolas", 12), Brushes.Black, 0, CurrentPageBuildHeight);

                            }

                        }
                    }
                   
                    // The index moves up for every row, return rows included, so it stays equal to
                    // the array position.
                    index++;
                }
            }

            // Sale payment total: one block of template lines with {PaymentTotal} set to the sum
            // of the non-return payment amounts.
            if (ArrayOpr.NotNullAndHasLength(cheque.payment_sale_totals) && this.payment_sale != null)
            {
                foreach (ChequeString str in cheque.payment_sale_totals)
                {

                    try
                    {
                        e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                        float printerResolutionInDpi = e.Graphics.DpiX;
                        int pageWidth = (int)renriDex.PrintLayoutHelper.MillimetersToPixels((float)CurrentPageWidth, printerResolutionInDpi);

                        Rectangle rect1 = new Rectangle(new System.Drawing.Point(cheque.margin_left, CurrentPageBuildHeight), new System.Drawing.Size(CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left, (int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval));
                        StringFormat drawFormat1 = new StringFormat();
                        drawFormat1.Alignment = (StringAlignment)str.alignment;
                        e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, str.font, ReplacePaymentSellTotalPattern(false, str.text), CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left), str.font, Brushes.Black, rect1, drawFormat1);
                        this.CurrentPageBuildHeight = CurrentPageBuildHeight + ((int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval);

                    }
                    catch (Exception Error)
                    {
                        string msg = Error.Message;
                        this.CurrentPageBuildHeight = CurrentPageBuildHeight + (int)renriDex.PrintLayoutHelper.PointsToPixels(12, e.Graphics.DpiX);
                        e.Graphics.DrawString("----------ERROR IMG----------", new Font("Consolas", 12), Brushes.Black, 0, CurrentPageBuildHeight);

                    }

                }
            }

            //return-------------
            if (ArrayOpr.NotNullAndHasLength(cheque.return_totals) && this.sale_details != null)
            {
                // Return totals use the same counters as the sale totals, but are looked up with
                // is_return true.
                foreach (ChequeString str in cheque.return_totals)
                {

                    try
                    {
                        e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                        float printerResolutionInDpi = e.Graphics.DpiX;
                        int pageWidth = (int)renriDex.PrintLayoutHelper.MillimetersToPixels((float)CurrentPageWidth, printerResolutionInDpi);

                        Rectangle rect1 = new Rectangle(new System.Drawing.Point(cheque.margin_left, CurrentPageBuildHeight), new System.Drawing.Size(CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left, (int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval));
                        StringFormat drawFormat1 = new StringFormat();
                        drawFormat1.Alignment = (StringAlignment)str.alignment;
                        e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, str.font, ReplaceSellTotalPattern(true, str.text), CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left), str.font, Brushes.Black, rect1, drawFormat1);
                        this.CurrentPageBuildHeight = CurrentPageBuildHeight + ((int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval);

                    }
                    catch (Exception Error)
                    {
                        string msg = Error.Message;
                        this.CurrentPageBuildHeight = CurrentPageBuildHeight + (int)renriDex.PrintLayoutHelper.PointsToPixels(12, e.Graphics.DpiX);
                        e.Graphics.DrawString("----------ERROR IMG----------", new Font("Consolas", 12), Brushes.Black, 0, CurrentPageBuildHeight);

                    }

                }
            }

            // Per-payment return lines, drawn once per return row using the payment_return
            // template.
            if (ArrayOpr.NotNullAndHasLength(cheque.payment_return) && this.payment_sale != null)
            {
                // The index again counts every row in payment_sale, so with [Cash sale, Card
                // return] the return block reads index 1.
                int index = 0;
                foreach (SessionPaymentSale pop in this.payment_sale)
                {
                    if (pop.is_return == true)
                    {
                        foreach (ChequeString str in cheque.payment_return)
                        {

                            try
                            {
                                e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                                float printerResolutionInDpi = e.Graphics.DpiX;
                                int pageWidth = (int)renriDex.PrintLayoutHelper.MillimetersToPixels((float)CurrentPageWidth, printerResolutionInDpi);

                                Rectangle rect1 = new Rectangle(new System.Drawing.Point(cheque.margin_left, CurrentPageBuildHeight), new System.Drawing.Size(CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left, (int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval));
                                StringFormat drawFormat1 = new StringFormat();
                                drawFormat1.Alignment = (StringAlignment)str.alignment;
                                e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, str.font, ReplacePaymentSellPattern(index, str.text), CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left), str.font, Brushes.Black, rect1, drawFormat1);
                                this.CurrentPageBuildHeight = CurrentPageBuildHeight + ((int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval);

                            }
                            catch (Exception Error)
                            {
                                string msg = Error.Message;
                                this.CurrentPageBuildHeight = CurrentPageBuildHeight + (int)renriDex.PrintLayoutHelper.PointsToPixels(12, e.Graphics.DpiX);
                                e.Graphics.DrawString("----------ERROR IMG----------", new Font("Consolas", 12), Brushes.Black, 0, CurrentPageBuildHeight);

                            }

                        }
                    }
                    // The index advances past sale rows too, keeping it aligned with the array
                    // position.
                    index++;
                }
            }

            // Return payment total: {PaymentTotal} is the sum of the return payment amounts.
            if (ArrayOpr.NotNullAndHasLength(cheque.payment_return_totals) && this.payment_sale != null)
            {
                foreach (ChequeString str in cheque.payment_return_totals)
                {

                    try
                    {
                        e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                        float printerResolutionInDpi = e.Graphics.DpiX;
                        int pageWidth = (int)renriDex.PrintLayoutHelper.MillimetersToPixels((float)CurrentPageWidth, printerResolutionInDpi);

                        Rectangle rect1 = new Rectangle(new System.Drawing.Point(cheque.margin_left, CurrentPageBuildHeight), new System.Drawing.Size(CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left, (int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval));
                        StringFormat drawFormat1 = new StringFormat();
                        drawFormat1.Alignment = (StringAlignment)str.alignment;
                        e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, str.font, ReplacePaymentSellTotalPattern(true, str.text), CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left), str.font, Brushes.Black, rect1, drawFormat1);
                        this.CurrentPageBuildHeight = CurrentPageBuildHeight + ((int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval);

                    }
                    catch (Exception Error)
                    {
                        string msg = Error.Message;
                        this.CurrentPageBuildHeight = CurrentPageBuildHeight + (int)renriDex.PrintLayoutHelper.PointsToPixels(12, e.Graphics.DpiX);
                        e.Graphics.DrawString("----------ERROR IMG----------", new Font("Consolas", 12), Brushes.Black, 0, CurrentPageBuildHeight);

                    }

                }
            }

            //movimientos
            if (ArrayOpr.NotNullAndHasLength(cheque.cash_totals) && this.cash_total != null)
            {
                // Cash movements section, drawn last. It runs when the template has lines and
                // cash_total is set, and it also reads session through ReplacePaymentSummPattern.
                foreach (ChequeString str in cheque.cash_totals)
                {

                    try
                    {
                        e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                        float printerResolutionInDpi = e.Graphics.DpiX;
                        int pageWidth = (int)renriDex.PrintLayoutHelper.MillimetersToPixels((float)CurrentPageWidth, printerResolutionInDpi);

                        Rectangle rect1 = new Rectangle(new System.Drawing.Point(cheque.margin_left, CurrentPageBuildHeight), new System.Drawing.Size(CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left, (int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval));
                        StringFormat drawFormat1 = new StringFormat();
                        drawFormat1.Alignment = (StringAlignment)str.alignment;
                        e.Graphics.DrawString(renriDex.PrintLayoutHelper.JustifyText(e.Graphics, str.font, ReplacePaymentSummPattern(str.text), CurrentPageBuildWidth - cheque.margin_right - cheque.margin_left), str.font, Brushes.Black, rect1, drawFormat1);
                        this.CurrentPageBuildHeight = CurrentPageBuildHeight + ((int)renriDex.PrintLayoutHelper.PointsToPixels(str.font.Height, e.Graphics.DpiX) + str.interval);

                    }
                    catch (Exception Error)
                    {
                        string msg = Error.Message;
                        this.CurrentPageBuildHeight = CurrentPageBuildHeight + (int)renriDex.PrintLayoutHelper.PointsToPixels(12, e.Graphics.DpiX);
                        e.Graphics.DrawString("----------ERROR IMG----------", new Font("Consolas", 12), Brushes.Black, 0, CurrentPageBuildHeight);

                    }

                }
            }


        }

        //---------------------------------------------------------------------------


    }
}
