/*
 * Describes retail customers and their groups as plain property bags with no behavior of their
 * own. RetailCustomer inherits the personal fields of the abstract RetailCustomerBase and adds an
 * id, a Region, a nested RetailCustomerGroup, a deletion flag and a last_update value.
 */
namespace GarviDex.Models.RetailCustomers
{
    public class RetailCustomerGroup
    {
        public long id { get; set; }
        public long parent_id { get; set; }
        public string name { get; set; }
        public long last_update { get; set; }
    }

    /// <summary>
    /// Abstract, so it cannot be created directly; its fields reach callers through derived classes
    /// such as RetailCustomer.
    /// </summary>
    public abstract class RetailCustomerBase
    {
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string middle_name { get; set; }
        public string full_name { get; set; }
        public Sex sex { get; set; }
        public string date_of_birth { get; set; }
        public string address { get; set; }
        public string main_phone { get; set; }
        public string phones { get; set; }
        public long refer_id { get; set; }
    }

    public class RetailCustomer : RetailCustomerBase
    {
        public long id { get; set; }
        public Region region { get; set; }
        public RetailCustomerGroup group { get; set; }
        public bool deleted_mark { get; set; }
        public long last_update { get; set; }
    }
}
