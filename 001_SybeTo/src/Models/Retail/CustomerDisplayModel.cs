/*
 * View models for one line of a customer display, one for a sale line and one for a payment.
 * Values are kept as decimals. Each *_str getter turns its value into text with the display mask,
 * which it reads from the global settings on every call, so a change to the mask shows on the next
 * read. The total can be set only as text through total_str, which parses it into a private
 * decimal.
 */
using SybeTo.Global.Settings;

namespace SybeTo.Models.Retail
{
    public class CustomerDisplaySaleString
    {
        private string _item_name;

        public string item_name
        {
            get { return _item_name; }
            set { _item_name = value; }
        }

        private decimal _quantity_dec;

        public decimal quantity_dec
        {
            get { return _quantity_dec; }
            set { _quantity_dec = value; }
        }


        public string quantity_str
        {
            // An empty mask behaves as the general "G" format, so 2.5 prints as "2.5"; a mask such
            // as "0.00" prints "2.50".
            get { return quantity_dec.ToString(Setting.device_management.CustomerDisplayMask); }
        }

        private decimal _price_dec;

        public decimal price_dec
        {
            get { return _price_dec; }
            set { _price_dec = value; }
        }

        public string price_str
        {
            get { return price_dec.ToString(Setting.device_management.CustomerDisplayMask); }
        }

        public decimal amount_dec
        {
            // Computed on each read and never stored: quantity 3 and price 1.50 give 4.50; a
            // product beyond the decimal range throws OverflowException.
            get { return quantity_dec * price_dec; }
        }

        public string amount_str
        {
            get { return amount_dec.ToString(Setting.device_management.CustomerDisplayMask); }
        }

        private decimal _total_dec;

        public string total_str
        {
            get { return total_dec.ToString(Setting.device_management.CustomerDisplayMask); }
            // Text that fails to parse, null included, is ignored and the previous total stays.
            // Parsing uses the current culture and allows group separators, so where the decimal
            // separator is a dot, "12,50" becomes 1250.
            set
            {                
                decimal number;

                if (decimal.TryParse(value, out number))
                {
                    total_dec = number;
                }                
            }
        }


        /// <summary>
        /// Private, so code outside the class can set the total only through total_str; it starts
        /// at 0.
        /// </summary>
        private decimal total_dec
        {
            get { return _total_dec; }
            set { _total_dec = value; }
        }

    }

    /// <summary>
    /// Same pattern as the sale line: decimals hold the payment figures and each *_str getter
    /// formats them with the shared display mask.
    /// </summary>
    public class CustomerDisplayPaymentString
    {
        private string _payment_name;

        public string payment_name
        {
            get { return _payment_name; }
            set { _payment_name = value; }
        }

        private decimal _pay_value_dec;

        public decimal pay_value_dec
        {
            get { return _pay_value_dec; }
            set { _pay_value_dec = value; }
        }

        public string pay_value_str
        {
            get { return pay_value_dec.ToString(Setting.device_management.CustomerDisplayMask); }
        }

        private decimal _paid_dec;

        public decimal paid_dec
        {
            get { return _paid_dec; }
            set { _paid_dec = value; }
        }

        public string paid_str
        {
            get { return paid_dec.ToString(Setting.device_management.CustomerDisplayMask); }
        }

        private decimal _debit_dec;

        public decimal debit_dec
        {
            get { return _debit_dec; }
            set { _debit_dec = value; }
        }

        public string debit_str
        {
            get { return debit_dec.ToString(Setting.device_management.CustomerDisplayMask); }
        }

        private decimal _total_dec;

        public string total_str
        {
            get { return total_dec.ToString(Setting.device_management.CustomerDisplayMask); }
            // Same rule as the sale line: text that does not parse leaves the old total in place.
            set
            {                
                decimal number;

                if (decimal.TryParse(value, out number))
                {
                    total_dec = number;
                }                
            }
        }

        private decimal total_dec
        {
            get { return _total_dec; }
            set { _total_dec = value; }
        }
    }
}
