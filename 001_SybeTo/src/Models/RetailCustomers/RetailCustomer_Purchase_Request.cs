/*
 * Identifies one customer and one operating cash register by their ids.
 */
namespace SybeTo.Models.RetailCustomers
{
    public class RetailCustomer_Purchase_Request
    {
        public long customer_id { get; set; }
        public long operating_cash_id { get; set; }
    }
}
