/*
 * Holds a single receipt identifier as a string in its id property.
 */
namespace SybeTo.Models.VCR
{
    public class ReceiptId
    {
        private string receiptId;

        public string id
        {
            get
            {
                return receiptId;
            }

            set
            {
                receiptId = value;
            }
        }
    }
}
