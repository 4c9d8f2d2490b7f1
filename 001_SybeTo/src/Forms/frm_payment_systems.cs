/*
 * Runs a modal dialog that reads a payment token typed or scanned into a text box, sends a
 * create-payment command through VCRPersistent and reports the outcome. The buffered
 * EditValueChanged handler drives the flow: a non-empty token locks the box and awaits
 * CreatePaymentAsync, a Created or Processing payment is then cancelled with CancelPaymentAsync,
 * and Paid or a successful cancel starts timer_close, which sets DialogResult.OK and closes. An
 * empty value starts timer_blink instead, which flashes the box and restores the prompt.
 * FormClosing refuses to close until can_close is set, by timer_close or by the cancel button.
 */
using Newtonsoft.Json;
using SybeTo.Global;
using SybeTo.Helpers;
using SybeTo.Models.Errors;
using SybeTo.Models.PaymentSystems;
using SybeTo.Models.VCR;
using SybeTo.Persistents.VCR;
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_payment_systems : frm_base2
    {
        public int ErrorNo { get; private set; }
        public string ErrorDescription { get; private set; }

        /// <summary>
        /// Held by reference and changed in place: the trimmed token is written into it before it
        /// is sent.
        /// </summary>
        private PaymentSystem_Add request { get; set; }

        private decimal adding_amount { get; set; }

        private PaymentSystemsEnum pay_sys { get; set; }

        /// <summary>
        /// Which phase of the flash the next blink tick shows; flipped on every tick that does not
        /// end the blink.
        /// </summary>
        private bool is_blink { get; set; }
        /// <summary>
        /// Ticks taken in the current blink; zero marks the first tick, and above 2 ends the blink
        /// and resets it.
        /// </summary>
        private int blink_count { get; set; }

        /// <summary>
        /// When set, the next EditValueChanged is swallowed once and the flag is cleared.
        /// </summary>
        private bool skip_value_changed { get; set; }
        /// <summary>
        /// Gate checked by FormClosing; false blocks every close, including the window's own close
        /// button.
        /// </summary>
        private bool can_close { get; set; }

        /// <summary>
        /// Set only for a Paid status, so callers can see OK with a null result after a cancelled
        /// payment.
        /// </summary>
        public PaymentSystem_Response result { get; private set; }
        /// <summary>
        /// DialogResult starts as Cancel, so any close that does not pass through timer_close
        /// reports Cancel; the OK button is hidden because a finished payment closes the form by
        /// itself.
        /// </summary>
        public frm_payment_systems(PaymentSystem_Add _request, decimal _adding_amount, PaymentSystemsEnum _pay_sys)
        {
            Helpers.BugTracker.WI0jMlGbcXy();

            InitializeComponent();

            this.request = _request;
            this.adding_amount = _adding_amount;
            this.pay_sys = _pay_sys;

            this.lbl_request_for_qr_error.Text = "";

            base.ActiveControl = this.txt_qr_code;

            this.DialogResult = DialogResult.Cancel;

            this.btn_ok.Hide();

            InitializeForm();
        }
        private void frm_payment_systems_Load(object d, EventArgs e)
        {
            this.btn_cancel.Text = SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(-2035014935 ^ -2034938485));
            // Title is a localized label formatted together with the amount; the prompt below
            // depends on pay_sys, and a value outside the four shown keeps the designer's text.
            this.page_name.Text = string.Format(BugTracker.IOvjMKAYsD0(837177265 ^ 837259067), SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(~-2068414069 ^ 2068364982)), this.adding_amount);

            if (this.pay_sys == PaymentSystemsEnum.PayMe)
                this.lbl_request_for_qr.Text = SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(456861951 ^ 456845349));
            else if (this.pay_sys == PaymentSystemsEnum.Click)
                this.lbl_request_for_qr.Text = SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(-1972926089 ^ -1973008301));
            else if (this.pay_sys == PaymentSystemsEnum.UzumPay)
                this.lbl_request_for_qr.Text = SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(1429525964 ^ 1429542078));
            else if (this.pay_sys == PaymentSystemsEnum.AnorCheck)
                this.lbl_request_for_qr.Text = SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(853068407 ^ 853085145));
        }
        /// <summary>
        /// Raised 700 ms after typing stops (Buffered mode), or at once after Enter, which switches
        /// the firing mode.
        /// </summary>
        private async void txt_qr_code_EditValueChanged(object d, EventArgs e)
        {
            if (this.skip_value_changed)
            {
                this.skip_value_changed = false;

                return;
            }

            // Restores Buffered mode, since Enter switches it to Default, so later edits are
            // buffered again.
            this.txt_qr_code.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;

            if (this.txt_qr_code.Text.Trim().Length > 0)
            {
                this.txt_qr_code.BackColor = Color.PaleGreen;
                // Read-only stops a second token from being entered while the request is in
                // flight.
                this.txt_qr_code.ReadOnly = true;

                this.lbl_request_for_qr.ForeColor = Color.Blue;
                this.lbl_request_for_qr.Text = SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(-1110723829 ^ -1110893381)) + BugTracker.IOvjMKAYsD0(100972027 ^ 101063175) + SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(-399071389 ^ 761454010 ^ -984167725)) + BugTracker.IOvjMKAYsD0(100972027 ^ 100960733);

                this.request.token = this.txt_qr_code.Text.Trim();

                // Disabled during each await so the dialog cannot be closed while a server call is
                // pending.
                this.btn_cancel.Enabled = false;

                var result = await this.CreatePaymentAsync(this.request);
                this.btn_cancel.Enabled = true;

                // Null means CreatePaymentAsync has already shown an error; the form then stays
                // open.
                if (result != null)
                {
                    if (result.status == PaymentSystem_Status.Paid)
                    {
                        this.result = result;
                    }
                    else if (result.status == PaymentSystem_Status.Created || result.status == PaymentSystem_Status.Processing)
                    {
                        // A payment that was created but not yet paid is cancelled on the server
                        // before the dialog closes.
                        this.btn_cancel.Enabled = false;

                        var c_result = await this.CancelPaymentAsync
                        (
                            new PaymentSystem_Cancel()
                            {
                                id = result.id,
                                operating_cash_id = this.request.operating_cash_id
                            }
                        );
                        this.btn_cancel.Enabled = true;

                        if (c_result == null)
                        {
                            // A failed cancel keeps the form open with the error shown by
                            // CancelPaymentAsync.
                            return;
                        }
                    }
                    else
                    {
                        // Any other status shows its enum name in the detail label and leaves the
                        // form open.
                        this.ShowError(BugTracker.IOvjMKAYsD0(-1864206246 ^ -1864316918), result.status.ToString());

                        return;
                    }

                    // Reached for Paid and for a successful cancel, so the dialog closes with OK
                    // in each case; only Paid sets result.
                    this.lbl_request_for_qr.ForeColor = Color.Green;
                    this.lbl_request_for_qr.Text = SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(unchecked (-1260037456) - -309276540 ^ -950650202));

                    // Closing is deferred to the timer tick, after this handler has returned.
                    this.timer_close.Enabled = true;
                }
            }
            else
            {
                this.timer_blink.Enabled = true;
            }
        }
        /// <summary>
        /// Ticks every 500 ms. Trace from blink_count 0: tick 1 tints the box, clears it and shows
        /// the red message (count becomes 1); tick 2 removes the tint (count 2); tick 3 tints it
        /// again (count 3); tick 4 sees 3 &gt; 2, unlocks the box, restores the prompt and stops,
        /// about two seconds in all.
        /// </summary>
        private void timer_blink_Tick(object d, EventArgs e)
        {
            if (this.blink_count > 2)
            {
                this.txt_qr_code.ReadOnly = false;
                this.txt_qr_code.Properties.Appearance.Options.UseBackColor = false;

                this.blink_count = 0;
                this.is_blink = false;

                if (this.pay_sys == PaymentSystemsEnum.PayMe)
                    this.lbl_request_for_qr.Text = SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(-2035014935 ^ -2034900429));
                else if (this.pay_sys == PaymentSystemsEnum.Click)
                    this.lbl_request_for_qr.Text = SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(-1864206246 ^ -1864124034));
                else if (this.pay_sys == PaymentSystemsEnum.UzumPay)
                    this.lbl_request_for_qr.Text = SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(-1079754424 ^ -1079672774));
                else if (this.pay_sys == PaymentSystemsEnum.AnorCheck)
                    this.lbl_request_for_qr.Text = SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(89270941 << 5 ^ -1438346738));

                // Dark grey, so the prompt no longer looks like an error.
                this.lbl_request_for_qr.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);

                this.timer_blink.Enabled = false;
            }
            else
            {
                if (!this.is_blink)
                {
                    this.txt_qr_code.Properties.Appearance.BackColor = Color.MistyRose;
                    this.txt_qr_code.Properties.Appearance.Options.UseBackColor = true;
                }
                else
                {
                    this.txt_qr_code.Properties.Appearance.Options.UseBackColor = false;
                }

                this.is_blink = !this.is_blink;

                if (this.blink_count == 0)
                {
                    // Locked during the blink so nothing can be typed until tick 4 unlocks it.
                    this.txt_qr_code.ReadOnly = true;
                    this.txt_qr_code.Text = "";

                    this.lbl_request_for_qr.ForeColor = Color.Red;
                    this.lbl_request_for_qr.Text = SybeTo.Global.Languages.GetValue(BugTracker.IOvjMKAYsD0(-1922343753 ^ -1016960279 ^ 1309190464));
                }

                this.blink_count = this.blink_count + 1;
            }
        }
        /// <summary>
        /// d goes to the main label and e to the detail label, both in red; the token box is
        /// cleared so a new token can be entered.
        /// </summary>
        private void ShowError(string d, string e, bool g = true)
        {
            this.txt_qr_code.Text = "";

            this.lbl_request_for_qr.ForeColor = Color.Red;
            this.lbl_request_for_qr.Text = d;

            this.lbl_request_for_qr_error.ForeColor = Color.Red;
            this.lbl_request_for_qr_error.Text = e;
        }

        /// <summary>
        /// Returns null after showing an error if the command fails or the reply cannot be parsed;
        /// otherwise it returns the server id and status.
        /// </summary>
        private async Task<PaymentSystem_Response> CreatePaymentAsync(PaymentSystem_Add _model)
        {
            var persistent = new VCRPersistent();

            BaseResponseModel resp = await persistent.SendCommandAsync
            (
                new VCRPaymentSystemPaymentAdd()
                {
                    payment_system_id = this.pay_sys,
                    amount = (long)(_model.amount * 100),
                    token = _model.token,
                    description = _model.description,
                },
                MethodsEnum.Payment_Create
            );

            string error_message = "";

            // A nonzero ErrorNo on the persistent object marks a failed command; resp is not read
            // in that case.
            if (persistent.ErrorNo != 0)
            {
                this.ShowError(error_message, new Error(persistent.ErrorNo, persistent.ErrorDescription).ToString());

                return null;
            }

            VCRPaymentSystemPayment qr_code = null;

            try
            {
                // The result payload is turned back into text and parsed as the payment record.
                qr_code = JsonConvert.DeserializeObject<VCRPaymentSystemPayment>(resp.result.ToString());
            }
            catch (Exception exc)
            {
                this.ShowError(BugTracker.IOvjMKAYsD0(-1355356221 << 2 ^ -1126616972), exc.Message);

                return null;
            }

            // status holds the raw number cast to the enum, while system_status keeps it
            // unchanged.
            return new PaymentSystem_Response()
            {
                id = qr_code.id,
                status = (PaymentSystem_Status)qr_code.status,
                system_status = qr_code.status
            };
        }

        /// <summary>
        /// On success it builds the reply locally with status Canceled and a fixed raw status, and
        /// uses no server payload; on failure it shows the error and returns null.
        /// </summary>
        private async Task<PaymentSystem_Response> CancelPaymentAsync(PaymentSystem_Cancel _model)
        {
            var persistent = new VCRPersistent();

            var resp = await persistent.SendCommandAsync
            (
                new VCRPaymentSystemPaymentId() { payment_id = _model.id },
                MethodsEnum.Payment_Cancel
            );

            if (persistent.ErrorNo != 0)
            {
                this.ShowError("", new Error(persistent.ErrorNo, persistent.ErrorDescription).ToString());

                return null;
            }
            else
            {
                return new PaymentSystem_Response()
                {
                    id = _model.id,
                    status = PaymentSystem_Status.Canceled,
                    system_status = 5L
                };
            }
        }

        private void txt_qr_code_KeyPress(object d, KeyPressEventArgs e)
        {
            // Character 13 is Enter; Default mode lets the pending change fire without the 700 ms
            // buffer.
            if (e.KeyChar == 13)
            {
                this.txt_qr_code.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            }
        }

        /// <summary>
        /// The 1 ms interval makes this run on the next message loop pass; can_close is set before
        /// Close so FormClosing lets it through.
        /// </summary>
        private void timer_close_Tick(object d, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            this.can_close = true;
            this.Close();
        }

        private void frm_payment_systems_FormClosing(object d, FormClosingEventArgs e)
        {
            if (!this.can_close)
                e.Cancel = true;
        }

        /// <summary>
        /// DialogResult stays at the Cancel preset from the constructor.
        /// </summary>
        private void btn_cancel_Click(object d, EventArgs e)
        {
            this.can_close = true;

            this.Close();
        }
    }
}
