/*
 * Names a barcode type by numeric id and carries its last update value.
 */
namespace GarviDex.Models.RetailCards
{
    public class BarcodeType
    {
        public long id { get; set; }
        public string name { get; set; }
        public long last_update { get; set; }
    }
}
