/*
 * Creates a loyalty card and its customer in one hub request. OK first checks that a barcode and a
 * first name are entered. It then builds a RetailCardAddWithCustomer from the trimmed fields and
 * awaits RetailCardApi.AddWithCustomer while the button is disabled and a progress panel is shown.
 * A null card shows error 5002 with the API's message and leaves the form open. Otherwise the form
 * records the card id, sets DialogResult to OK and closes.
 */
using SybeTo.Global;
using SybeTo.HubApi;
using SybeTo.Models.RetailCards;
using SybeTo.Models.RetailCustomers;
using SybeTo.Persistents.SignalRServer;
using System;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    /// <summary>
    /// Creates a loyalty card together with its customer through the hub. After OK the new card's
    /// id is in retail_card_id.
    /// </summary>
    public partial class frm_add_retail_card_with_customer : frm_base2
    {
        /// <summary>
        /// Stays 0 unless a card was created, so callers should read it only after DialogResult.OK.
        /// </summary>
        public long retail_card_id { get; private set; }

        private SignalRClient _SignalRClient;

        public frm_add_retail_card_with_customer(ref SignalRClient _SignalRClient)
        {
            InitializeComponent();
            this._SignalRClient = _SignalRClient;
            // Starts as Cancel, so the form reports Cancel if it is closed any way other than a
            // successful add.
            DialogResult = DialogResult.Cancel;
            cmb_sex.Properties.Items.AddRange(new object[] { Sex.none, Sex.male, Sex.female });
            // Index 0 is Sex.none, so the sex is "none" unless the user picks one.
            cmb_sex.SelectedIndex = 0;
            ActiveControl = txt_barcode;
            InitializeForm();
        }

        private void frm_add_retail_card_with_customer_Load(object sender, EventArgs e)
        {
            page_name.Text = Languages.GetValue("New card");
            btn_cancel.Text = Languages.GetValue("CANCEL");
            lbl_barcode.Text = Languages.GetValue("Card barcode");
            lbl_last_name.Text = Languages.GetValue("Last name");
            lbl_first_name.Text = Languages.GetValue("First name");
            lbl_middle_name.Text = Languages.GetValue("Middle name");
            lbl_phone.Text = Languages.GetValue("Phone");
            lbl_birth.Text = Languages.GetValue("Date of birth");
            lbl_sex.Text = Languages.GetValue("Sex");
        }

        private async void btn_ok_Click(object sender, EventArgs e)
        {
            // Only the barcode and first name are required; the other fields may be left empty.
            if (string.IsNullOrWhiteSpace(txt_barcode.Text) || string.IsNullOrWhiteSpace(txt_first_name.Text))
            {
                new frm_message(Languages.GetValue("Fill in the card barcode and the first name"), this);
                return;
            }

            // A picked date is sent as "yyyy-MM-dd" (5 March 1990 becomes "1990-03-05"), and no
            // date is sent as null.
            var request = new RetailCardAddWithCustomer()
            {
                barcode_value = txt_barcode.Text.Trim(),
                last_name = txt_last_name.Text.Trim(),
                first_name = txt_first_name.Text.Trim(),
                middle_name = txt_middle_name.Text.Trim(),
                main_phone = txt_phone.Text.Trim(),
                date_of_birth = edit_birth.EditValue == null ? null : ((DateTime)edit_birth.EditValue).ToString("yyyy-MM-dd"),
                sex = cmb_sex.SelectedItem == null ? Sex.none : (Sex)cmb_sex.SelectedItem,
            };

            // Disabling OK keeps a second click from sending a second add while the first is
            // running.
            btn_ok.Enabled = false;
            var handle = ShowProgressPanel();
            var api = new RetailCardApi(ref _SignalRClient);
            RetailCard card;
            try
            {
                card = await api.AddWithCustomer(request);
            }
            finally
            {
                CloseProgressPanel(handle);
                btn_ok.Enabled = true;
            }

            // A null card means the add did not succeed; the form stays open so the user can
            // correct the input and retry.
            if (card == null)
            {
                new frm_message(new Models.Errors.Error(5002, api.response_error_message).ToString(), this);
                return;
            }

            retail_card_id = card.id;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void frm_add_retail_card_with_customer_KeyUp(object sender, KeyEventArgs e)
        {
            // Key handling is passed to the base form's shared handler.
            base_KeyUp(sender, e);
        }
    }
}
