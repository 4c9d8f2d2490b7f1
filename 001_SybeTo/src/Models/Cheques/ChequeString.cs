/*
 * Describes one printable cheque line: its text, spacing, font and alignment, or an image or
 * barcode with its size and options.
 */
using Newtonsoft.Json;
using System.Drawing;

namespace SybeTo.Models.Cheques
{
    public class ChequeString
    {
        public string text { get; set; }
        public int interval { get; set; }
        /// <summary>
        /// Each instance gets its own new 8-point Consolas font until another font is assigned.
        /// </summary>
        public Font font { get; set; } = new Font("Consolas", 8f);
        public int alignment { get; set; }
        public string img_src { get; set; }
        public int img_height { get; set; }
        public int img_width { get; set; }
        public int barcode_height { get; set; }
        public double barcode_module { get; set; }
        public bool barcode_show_text { get; set; }
        public int barcode_type { get; set; }
    }
}
