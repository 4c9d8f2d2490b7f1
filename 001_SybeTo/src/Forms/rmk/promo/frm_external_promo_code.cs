/*
 * Looks up a customer by an external promotion code through ExternalPromoService, for a fixed
 * promotion and sale amount, and shows the customer's name, discount, balance and maximum points.
 * A search, from the button or from Enter in the code box, must succeed before OK is enabled. A
 * successful search stores the response in customer, which OK reads to fill the public results and
 * close with DialogResult.OK. Each new search first disables OK and clears customer, so a failed
 * search leaves nothing to confirm.
 */
using SybeTo.Global;
using SybeTo.Models.ExternalPromo;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.SignalRServer;
using System;
using System.Globalization;
using System.Windows.Forms;
using ExternalPromoServices;

namespace SybeTo.Forms.rmk.promo
{
    /// <summary>
    /// Code entry of an external promotion: the customer's code is looked up through the hub for
    /// the chosen promotion and the sale amount; the cashier may spend points up to the allowed
    /// maximum. After OK the caller reads the customer id, the code, the discount and the points.
    /// </summary>
    public partial class frm_external_promo_code : frm_base2
    {
        public string external_user_id { get; private set; } = "";
        public string external_code { get; private set; } = "";
        public decimal discount_amount { get; private set; }
        public decimal points { get; private set; }

        private readonly long promo_id;
        private readonly decimal amount;
        private readonly ExternalPromoService service;
        private PromoExternalCustomerFindResponse customer;

        public frm_external_promo_code(long _promo_id, decimal _amount, ref PersistentRetail _persistent, ref SignalRClient _SignalRClient)
        {
            InitializeComponent();
            promo_id = _promo_id;
            amount = _amount;
            service = new ExternalPromoService(ref _persistent, ref _SignalRClient);
            // Cancel is the default, so the caller sees Cancel unless OK finishes.
            DialogResult = DialogResult.Cancel;
            btn_ok.Enabled = false;
            lbl_customer.Text = "";
            ActiveControl = txt_code;
            InitializeForm();
        }

        private void frm_external_promo_code_Load(object sender, EventArgs e)
        {
            page_name.Text = Languages.GetValue("Promo code");
            btn_cancel.Text = Languages.GetValue("CANCEL");
            lbl_code.Text = Languages.GetValue("Code");
            lbl_points.Text = Languages.GetValue("Points");
            btn_find.Text = Languages.GetValue("Search");
        }

        private async void btn_find_Click(object sender, EventArgs e)
        {
            string code = txt_code.Text.Trim();
            if (string.IsNullOrWhiteSpace(code))
                return;

            // Reset before the lookup so the earlier customer cannot be confirmed while this
            // search runs or after it fails.
            btn_ok.Enabled = false;
            customer = null;
            var handle = ShowProgressPanel();
            PromoExternalCustomerFindResponse found;
            try
            {
                found = await service.FindCustomerAsync(promo_id, code, amount);
            }
            finally
            {
                // The progress panel is closed even when the lookup throws.
                CloseProgressPanel(handle);
            }

            // When there is an error code, its message is shown in preference to the "not found"
            // text.
            if (service.ErrorCode != 0 || found == null)
            {
                lbl_customer.Text = "";
                new frm_message(service.ErrorCode != 0 ? new Models.Errors.Error(service.ErrorCode, service.ErrorMessage).ToString() : Languages.GetValue("Customer not found"), this);
                return;
            }

            customer = found;
            external_code = code;
            // The name is on the first line, then one line each for discount, balance and max
            // points with two decimals, e.g. "Discount: 12.50".
            lbl_customer.Text = string.Format("{0}{1}{2}: {3:n2}{1}{4}: {5:n2}{1}{6}: {7:n2}",
                found.name, Environment.NewLine,
                Languages.GetValue("Discount"), found.discount_amount,
                Languages.GetValue("Balance"), found.balance,
                Languages.GetValue("Max points"), found.max_points);
            txt_points.Text = "0";
            btn_ok.Enabled = true;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (customer == null)
                return;

            decimal _points;
            // Text that does not parse, or a negative number, becomes 0. Then, for example, 300
            // entered with max_points 200 and balance 150 becomes 200, then 150.
            if (!decimal.TryParse(txt_points.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out _points) || _points < 0)
                _points = 0;
            // Points are limited by the program's maximum for this sale and by the balance.
            if (_points > customer.max_points)
                _points = customer.max_points;
            if (_points > customer.balance)
                _points = customer.balance;

            external_user_id = customer.id;
            // The discount comes from the lookup as is, whatever points are entered.
            discount_amount = customer.discount_amount;
            points = _points;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void txt_code_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                // Enter in the code box runs the same search as the button.
                btn_find_Click(sender, e);
            }
        }

        private void frm_external_promo_code_KeyUp(object sender, KeyEventArgs e)
        {
            base_KeyUp(sender, e);
        }
    }
}
