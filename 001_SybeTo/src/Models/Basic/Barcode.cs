namespace SybeTo.Models.Basic
{
    /// <summary>
    /// Barcode kinds as item_barcodes.barcode_type stores them.
    /// </summary>
    public class Barcode
    {
        public enum BarcodeType
        {
            Other = 0,
            EAN_13 = 1,
            EAN_8 = 2
        }
    }
}
