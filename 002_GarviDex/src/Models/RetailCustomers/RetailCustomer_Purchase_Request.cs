/*
 * Requests purchases by customer id and operating cash id.
 */
namespace GarviDex.Models.RetailCustomers
{
    public class RetailCustomer_Purchase_Request
    {
        public long customer_id { get; set; }
        public long operating_cash_id { get; set; }
    }
}
