/*
 * Barcode kinds item, unit and weight as 1–3; zero has no name.
 */
namespace SybeTo.Models.Retail
{
    public enum EnteringItemBarcodeType
    {
        ItemBarcode = 1
        , UnitBarcode = 2
        , WeightBarcode = 3
    }
}
