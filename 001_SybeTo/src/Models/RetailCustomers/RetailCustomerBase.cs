/*
 * Holds the personal and contact fields shared by retail customer types, including a read-only
 * full name built from the three name parts.
 */
namespace SybeTo.Models.RetailCustomers
{
    public abstract class RetailCustomerBase
    {
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string middle_name { get; set; }
        /// <summary>
        /// Joins first, middle and last names with single spaces. Null parts concatenate as empty,
        /// so "Ann", null and "Lee" give "Ann  Lee", with two spaces.
        /// </summary>
        public string full_name { get => first_name + " " + middle_name + " " + last_name; }
        public Sex sex { get; set; }
        public string date_of_birth { get; set; }
        public string address { get; set; }
        public string main_phone { get; set; }
        public string phones { get; set; }
        public long refer_id { get; set; }
    }
}
