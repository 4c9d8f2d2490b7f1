/*
 * Sends a one-page print job to the printer named in the device settings, and the page's only mark
 * is a one-pixel white line. Open returns true when PrintDocument.Print returns without throwing
 * and false when anything in the setup or the print throws. The width fields are filled in the
 * same way as in the other cheque printers.
 */
using SybeTo.Global.Settings;
using SybeTo.Models.Cheques;

using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace SybeTo.Persistents.Cheques
{
    public class PersistentOpenCashBox
    {
        private double cheque_temp_height;
        private int cheque_temp_width;

        public bool Open()
        {
            try
            {
                PrintDocument oDoc = new PrintDocument();
                oDoc.PrintPage += new PrintPageEventHandler(print_PrintPage);
                oDoc.PrintController = new StandardPrintController();
                oDoc.PrinterSettings.PrinterName = Setting.device_management.PrinterName;
                // DPI Milimetr Conversion
                float PixelsPerInch = oDoc.PrinterSettings.DefaultPageSettings.PrinterResolution.X;
                // PaperSize.Width is in hundredths of an inch, so dividing by 100 and multiplying
                // by 25.4 gives millimetres; for example, 315 gives 3.15 inches, which is 80.01
                // mm.
                cheque_temp_height = (oDoc.PrinterSettings.DefaultPageSettings.PaperSize.Width / 100.0) * 25.4;
                cheque_temp_width = (int)((float)cheque_temp_height).ToMMtoPixel(PixelsPerInch);
                oDoc.Print();

                return true;
            }
            catch (Exception ex)
            {
                var _ = ex.Message;
                return false;
            }
        }

        private void print_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // Draws in white on the printer's white paper, so the job reaches the printer
                // while the page stays blank.
                e.Graphics.DrawLine(new Pen(Color.White), 0, 0, 0, 1);
            }
            catch (Exception)
            {
            }
        }
    }
}
