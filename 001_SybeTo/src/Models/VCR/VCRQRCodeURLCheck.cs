/*
 * Wraps a single string that holds a QR code URL.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.VCR
{
    public class VCRQRCodeURLCheck
    {
        public string QRCodeURL { get; set; }
    }
}
