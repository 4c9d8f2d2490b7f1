using System;
using System.Drawing.Printing;

namespace renriDex
{
    /// <summary>
    /// The cheque printers lay a page out in device pixels from the printer's resolution. Under
    /// Mono a print page is drawn in points (1/72 inch) whatever resolution is reported, and after
    /// the first job of a process Mono reports its built-in 200 dpi for the printer; so there the
    /// page is given 72 dpi, and pixels, text clipping and the page agree. Elsewhere (Windows GDI)
    /// nothing changes.
    /// </summary>
    static class PrintPageResolution
    {
        public static void Match(PrintDocument document)
        {
            if (Type.GetType("Mono.Runtime") == null) return;
            PrinterResolution points = new PrinterResolution() { Kind = PrinterResolutionKind.Custom, X = 72, Y = 72 };
            document.PrinterSettings.DefaultPageSettings.PrinterResolution = points;
            document.DefaultPageSettings.PrinterResolution = points;
        }
    }
}
