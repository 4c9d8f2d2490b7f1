/*
 * A named customer group that points to a parent through parent_id and carries a last_update
 * stamp.
 */
namespace SybeTo.Models.RetailCustomers
{
    public class RetailCustomerGroup
    {
        public long id { get; set; }
        public long parent_id { get; set; }
        public string name { get; set; }
        public long last_update { get; set; }
    }
}
