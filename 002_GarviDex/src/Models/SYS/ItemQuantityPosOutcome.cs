/*
 * Returns the quantity figures for one item as three decimals, together with the stock name and
 * firm name.
 */
namespace GarviDex.Models.SYS
{
    public class ItemQuantityPosOutcome
    {
        /// <summary>
        /// The three quantities are stored independently, and nothing here derives allowed or
        /// booked from common or keeps them consistent.
        /// </summary>
        decimal __common;
        decimal __allowed;
        decimal __booked;
        string __stock_name;
        string __firm_name;
        public decimal common { get { return __common; } set { __common = value; } }
        public decimal allowed { get { return __allowed; } set { __allowed = value; } }
        public decimal booked { get { return __booked; } set { __booked = value; } }
        public string stock_name { get { return __stock_name; } set { __stock_name = value; } }
        public string firm_name { get { return __firm_name; } set { __firm_name = value; } }
    }
}
