/*
 * Shows the details of one delivery order as captions and values in a two-column label grid. The
 * constructor stores the retail persistence object, the SignalR client and the delivery id. Load
 * hides the title, the grid and the action button, then calls Load_Data. Load_Data fetches the
 * record through DocOrderDeliveryServer, fills every label and only then shows those controls
 * again. The action button checks an edit permission, opens a courier search dialog for the same
 * id, and reloads the data when that dialog returns OK; Escape or the cancel button closes the
 * form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SybeTo.Persistents.Retail;
using SybeTo.Global;
using SybeTo.Models.Errors;
using SybeTo.Persistents.SignalRServer;

namespace SybeTo.Forms
{
    public partial class frm_doc_order_delivery_details : frm_base
    {
        /// <summary>
        /// The server query and the courier search dialog both use this id.
        /// </summary>
        private long doc_order_delivery_id;

        private PersistentRetail ocp;
        private SignalRClient signalRClient;
        public frm_doc_order_delivery_details(ref PersistentRetail _OCP, ref SignalRClient _SignalRClient, long _doc_order_delivery_id)
        {
            InitializeComponent();

            // Starts as Cancel, so a caller that shows this form modally gets Cancel unless
            // something later changes it; the OK button is hidden because the form has nothing to
            // confirm.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_ok.Hide();

            ocp = _OCP;
            signalRClient = _SignalRClient;
            doc_order_delivery_id = _doc_order_delivery_id;

            InitializeForm();
            if (this.Height < this.MinimumSize.Height)
                this.Height = this.MinimumSize.Height;
            if (this.Width < this.MinimumSize.Width)
                this.Height = this.MinimumSize.Width;
        }

        private void frm_doc_order_delivery_details_Load(object sender, EventArgs e)
        {            
            this.btn_cancel.Text = Languages.GetValue("Anuluj");
            this.simpleButton1.Text = Languages.GetValue("OK");
            this.simpleButton1.Visible = false;
            this.page_name.Visible = false;
            // The labels still hold their designer text, which equals their names, so they stay
            // hidden until Load_Data has filled them.
            this.tableLayoutPanel1.Visible = false;

            Load_Data();
        }

        /// <summary>
        /// Neither Load nor SimpleButton1_Click awaits this method, so the form is already on
        /// screen when the fetch finishes.
        /// </summary>
        private async void Load_Data()
        {
            DocOrderDeliveryServer doordServer = new DocOrderDeliveryServer(ref this.signalRClient);
            SybeTo.Models.DocOrderDeliverys.DocOrderDelivery[] data = await doordServer.GetFromDB("", doc_order_delivery_id);
            // A server error takes precedence over any returned data. Returning early leaves the
            // title, the grid and the action button hidden, so only the cancel button remains.
            if (! string.IsNullOrWhiteSpace(doordServer.ErrorDescription))
            {
                new frm_message(doordServer.ErrorDescription, this);
                this.Enabled = true;
                return;
            }
            // A null or empty result counts as a failure.
            if (! ArrayOpr.NotNullAndHasLength(data))
            {
                new frm_message("Nie udało się pobrać danych.", this);
                this.Enabled = true;
                return;
            }

            // Only the first record is shown, even if the query returns more than one.
            SybeTo.Models.DocOrderDeliverys.DocOrderDelivery actdata = data[0];
            // Each field below falls back to this placeholder. Object references are checked for
            // null and strings for null or whitespace; for example, a phone value of "  " is shown
            // as the placeholder.
            string fieldname_no_value = Languages.GetValue("bez wartości");
            this.page_name.Text = Languages.GetValue("ROZLICZENIE DOSTAW") + " nr: " + actdata.code;
            this.lbl_id.Text = Languages.GetValue("Identyfikator") + " ID: ";
            this.lbl_date_2.Text = string.Format("{0}", actdata.date_2); ;
            this.lbl_from.Text = Languages.GetValue("Oddział wystawiający") + ": ";
            this.lbl_from_name.Text = actdata.from.name;
            this.lbl_doc_welvobex_id.Text = Languages.GetValue("Dokument") + ": ";
            // The text comes from delivery_date_2, but the placeholder choice depends on
            // delivery_date. When delivery_date has no value, the placeholder replaces whatever
            // delivery_date_2 formatted to.
            string deliry_date_value = string.Format("{0}", actdata?.delivery_date_2);
            if (! actdata.delivery_date.HasValue)
                deliry_date_value = fieldname_no_value;
            this.lbl_doc_rego_id_value.Text = deliry_date_value;

            this.lbl_delivery_type.Text = Languages.GetValue("Rodzaj dostawy") + ": ";
            string val = actdata?.delivery_type?.name;
            if (actdata.delivery_type == null)
                val = fieldname_no_value;
            this.lbl_delivery_type_value.Text = val;

            this.lbl_courier.Text = Languages.GetValue("Kurier") + ": ";
            string v2 = actdata?.courier?.name;
            if (actdata.courier == null)
                v2 = fieldname_no_value;
            this.lbl_courier_value.Text = v2;

            this.lbl_status.Text = Languages.GetValue("Status") + ": ";
            // The label captioned as status shows card_barcode_value.
            string v3 = actdata.card_barcode_value;
            if (string.IsNullOrWhiteSpace(actdata.card_barcode_value))
                v3 = fieldname_no_value;
            this.lbl_status_value.Text = v3;

            this.lbl_customer.Text = Languages.GetValue("Klient") + ": ";
            string v4 = actdata?.customer?.full_name;
            if (actdata.customer == null)
                v4 = fieldname_no_value;
            this.lbl_customer_value.Text = v4;

            this.lbl_phone.Text = Languages.GetValue("Telefon") + ": ";
            string v5 = actdata.phone;
            if (string.IsNullOrWhiteSpace(actdata.phone))
                v5 = fieldname_no_value;
            this.lbl_phone_value.Text = v5;

            this.lbl_address.Text = Languages.GetValue("Adres") + ": ";
            string v6 = actdata.address;
            if (string.IsNullOrWhiteSpace(actdata.address))
                v6 = fieldname_no_value;
            this.lbl_address_value.Text = v6;

            this.lbl_description.Text = Languages.GetValue("Opis") + ": ";
            string v7 = actdata.description;
            if (string.IsNullOrWhiteSpace(actdata.description))
                v7 = fieldname_no_value;
            this.lbl_description_value.Text = v7;

            // These lines run again on every reload after a courier search, and they reassign
            // every label.
            this.simpleButton1.Visible = true;
            this.page_name.Visible = true;
            this.tableLayoutPanel1.Visible = true;
        }

        private void OnKeyPress(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SimpleButton1_Click(object sender, EventArgs e)
        {
            // Without the permission, the error is read from ocp and shown, and the dialog is
            // never opened.
            if (! ocp.CheckPermission(PersistentRetail.PermissionEnum.doc_order_delivery_edit))
            {
                new frm_message(new Error(ocp.ErrorNo, ocp.ErrorDescription), this);
                return;
            }

            frm_courier_search fcs = new frm_courier_search(ref signalRClient, doc_order_delivery_id);
            // Only an OK result from the dialog triggers a refetch; any other result keeps the
            // values already on screen.
            if (fcs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                Load_Data();
        }
    }
}
