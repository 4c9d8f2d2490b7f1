/*
 * Holds refund receipt details: terminal, receipt number, timestamp, fiscal sign and QR code URL.
 */
namespace SybeTo.Models.Retail
{
    public class RefundInfo
    {
        public string TerminalID { get; set; }
        public string ReceiptNo { get; set; }
        public System.DateTime DateTime { get; set; }
        public string FiscalSign { get; set; }
        public string QRCodeURL { get; set; }
    }
}
