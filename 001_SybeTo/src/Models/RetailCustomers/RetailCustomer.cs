/*
 * A stored retail customer that adds an id, a region, a group, two deletion flags and a
 * last_update stamp to the shared personal fields.
 */
namespace SybeTo.Models.RetailCustomers
{
    public class RetailCustomer:RetailCustomerBase
    {
        public long id { get; set; }
        public Region region { get; set; }
        public RetailCustomerGroup group { get; set; }
        public bool deleted_mark { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
        
    }
}
