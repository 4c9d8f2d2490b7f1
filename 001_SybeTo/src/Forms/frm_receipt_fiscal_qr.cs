/*
 * Takes a fiscal receipt QR link that is typed or scanned into a text editor and sends it to the
 * server for validation through VCRPersistent. When the server accepts it, the dialog closes with
 * DialogResult.OK and QrCodeUrl filled. The editor buffers changes, so the check starts only once
 * input pauses for 700 ms. Empty input instead starts a 500 ms timer that blinks the field and
 * resets it. FormClosing refuses to close unless _isReturnReceipt is set, so each close path in
 * this class sets that flag before calling Close.
 */
using SybeTo.Global;
using SybeTo.Models.Errors;
using SybeTo.Models.VCR;
using SybeTo.Persistents;
using SybeTo.Persistents.VCR;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace SybeTo.Forms
{
    public class frm_receipt_fiscal_qr : SybeTo.Forms.frm_base2
    {

        /// <summary>
        /// Blink phase for the empty-input timer, flipped on every tick.
        /// </summary>
        bool _canCheckEmail = true;
        /// <summary>
        /// Ticks counted within one blink run.
        /// </summary>
        int _canCheckEmailCount = 0;
        bool _skipEditValueChanged = false;
        /// <summary>
        /// Gate read by FormClosing; it becomes true only when a close is intended.
        /// </summary>
        bool _isReturnReceipt = false;




        public int ErrorNo { get; private set; }
        public string ErrorDescription { get; private set; }

        /// <summary>
        /// Set to the trimmed link only when the server check succeeds, together with DialogResult
        /// OK; otherwise it keeps the empty string from the constructor.
        /// </summary>
        public string QrCodeUrl { get; set; }


        private void CleanError()
        {
            this.ErrorNo = 0;
            this.ErrorDescription = "";
        }



        public frm_receipt_fiscal_qr()
        {
            InitializeComponent();

            QrCodeUrl = "";
            lbl_customer_balance.Text = "";

            btn_ok.Hide();

            InitializeForm();
            this.ActiveControl = this.txt_customer_email;
            // Default result, so any close without a successful check reports Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void frm_receipt_fiscal_qr_Load(object sender, EventArgs e)
        {
            this.btn_cancel.Text = Global.Languages.GetValue("Back");
            this.page_name.Text = Global.Languages.GetValue("Enter QR link");
            this.lbl_customer_name.Text = Global.Languages.GetValue("QR url");
        }

        /// <summary>
        /// Runs after the buffered delay. Non-empty input locks the editor and disables Back while
        /// the awaited check runs, so the form can't be closed mid-request. Whatever the result,
        /// the form then closes.
        /// </summary>
        private async void txt_customer_email_EditValueChanged(object sender, EventArgs e)
        {
            if (_skipEditValueChanged)
            {
                _skipEditValueChanged = false;
                return;
            }

            // Restores buffering in case Enter switched the firing mode to Default.
            txt_customer_email.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;

            if (txt_customer_email.Text.Trim().Length > 0)
            {
                txt_customer_email.BackColor = Color.PaleGreen;
                txt_customer_email.ReadOnly = true;
                lbl_customer_name.ForeColor = Color.Blue;
                lbl_customer_balance.Text = Global.Languages.GetValue("Receipt checking") + "...";

                btn_cancel.Enabled = false;

                string string_url = txt_customer_email.Text.Trim();
                bool isValid = await CheckQRCodeURL(string_url);
                btn_cancel.Enabled = true;
                if (isValid)
                {
                    QrCodeUrl = string_url;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
                // Must be set before Close, or FormClosing cancels the close.
                this._isReturnReceipt = true;
                this.Close();
                return;
            }
            else
            {
                // Cleared or whitespace-only input starts the blink timer instead of a check.
                tmr_check_can_check_email.Enabled = true;
            }

        }

        /// <summary>
        /// Blinks the editor for an empty entry. Starting with _canCheckEmail true, tick 1 clears
        /// the text, locks the editor and turns the label red. Tick 2 shows MistyRose and tick 3
        /// removes it. Tick 4 sees a count of 3, which is greater than 2, so it unlocks the editor,
        /// restores the label and stops the timer, about 2 s in all.
        /// </summary>
        private void tmr_check_can_check_email_Tick(object sender, EventArgs e)
        {
            if (_canCheckEmailCount > 2)
            {
                txt_customer_email.ReadOnly = false;
                txt_customer_email.Properties.Appearance.Options.UseBackColor = false;
                _canCheckEmailCount = 0;
                // Leaves the phase false, so the next run starts on MistyRose.
                _canCheckEmail = false;
                lbl_customer_name.Text = Global.Languages.GetValue("QR url");
                lbl_customer_name.ForeColor = Color.FromArgb(68, 68, 68);
                tmr_check_can_check_email.Enabled = false;
                return;
            }

            if (!_canCheckEmail)
            {
                txt_customer_email.Properties.Appearance.BackColor = Color.MistyRose;
                txt_customer_email.Properties.Appearance.Options.UseBackColor = true;
            }
            else
            {
                txt_customer_email.Properties.Appearance.Options.UseBackColor = false;
            }
            _canCheckEmail = !_canCheckEmail;

            if (_canCheckEmailCount == 0)
            {
                txt_customer_email.ReadOnly = true;
                txt_customer_email.Text = "";
                lbl_customer_name.ForeColor = Color.Red;
                lbl_customer_name.Text = Global.Languages.GetValue("QR url");
            }

            _canCheckEmailCount++;
        }

        /// <summary>
        /// Clears the entry and shows the title on the upper label and the message below it, both
        /// in red.
        /// </summary>
        private void SetMessages(string title, string message, bool isError = true)
        {
            txt_customer_email.Text = "";
            lbl_customer_name.ForeColor = Color.Red;
            lbl_customer_name.Text = title;
            lbl_customer_balance.ForeColor = Color.Red;
            lbl_customer_balance.Text = message;
        }

        /// <summary>
        /// Sends the link as a VCRQRCodeURLCheck with Receipt_CheckQRcodeUrl. A nonzero ErrorNo on
        /// the persistent shows the error text through SetMessages and yields false; otherwise the
        /// server's result is cast to bool.
        /// </summary>
        private async Task<bool> CheckQRCodeURL(string url)
        {
            VCRPersistent persistent = new VCRPersistent();
            var reqest = new VCRQRCodeURLCheck { QRCodeURL = url };
            var response = await persistent.SendCommandAsync(reqest, MethodsEnum.Receipt_CheckQRcodeUrl);

            if(persistent.ErrorNo != 0)
            {
                SetMessages("", new Models.Errors.Error(persistent.ErrorNo, persistent.ErrorDescription).ToString(), true);
                return false;
            }

            return (bool)response.result;
        }

        /// <summary>
        /// Enter makes the editor raise EditValueChanged without the 700 ms buffering delay.
        /// </summary>
        private void CountTheReceipt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txt_customer_email.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            }
        }

        /// <summary>
        /// Closes with OK, setting the flag first so FormClosing lets the close through.
        /// </summary>
        private void tmr_close_window_Tick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            _isReturnReceipt = true;
            this.Close();
        }

        /// <summary>
        /// Blocks every close, including one from the window's own close box, unless
        /// _isReturnReceipt is set.
        /// </summary>
        private void frm_receipt_fiscal_qr_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_isReturnReceipt)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Back closes with the Cancel result set in the constructor.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            _isReturnReceipt = true;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_receipt_fiscal_qr));
            this.lbl_customer_name = new DevExpress.XtraEditors.LabelControl();
            this.txt_customer_email = new DevExpress.XtraEditors.TextEdit();
            this.tmr_check_can_check_email = new System.Windows.Forms.Timer(this.components);
            this.lbl_customer_balance = new DevExpress.XtraEditors.LabelControl();
            this.tmr_close_window = new System.Windows.Forms.Timer(this.components);
            this.picture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Appearance.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.btn_ok.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Appearance.Options.UseBackColor = true;
            this.btn_ok.Appearance.Options.UseFont = true;
            this.btn_ok.Appearance.Options.UseForeColor = true;
            this.btn_ok.AppearanceDisabled.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.AppearanceDisabled.Options.UseBackColor = true;
            this.btn_ok.AppearanceHovered.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.AppearanceHovered.Options.UseBackColor = true;
            this.btn_ok.AppearancePressed.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.AppearancePressed.Options.UseBackColor = true;
            this.btn_ok.Location = new System.Drawing.Point(276, 10);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(584, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 288);
            this.panel_bottom.Size = new System.Drawing.Size(594, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(440, 10);
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.picture);
            this.panel_content.Controls.Add(this.txt_customer_email);
            this.panel_content.Controls.Add(this.lbl_customer_name);
            this.panel_content.Controls.Add(this.lbl_customer_balance);
            this.panel_content.Size = new System.Drawing.Size(594, 238);
            // 
            // lbl_customer_name
            // 
            this.lbl_customer_name.Appearance.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_customer_name.Appearance.Options.UseFont = true;
            this.lbl_customer_name.Appearance.Options.UseTextOptions = true;
            this.lbl_customer_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_customer_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl_customer_name.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_customer_name.Location = new System.Drawing.Point(6, 124);
            this.lbl_customer_name.Name = "lbl_customer_name";
            this.lbl_customer_name.ShowLineShadow = false;
            this.lbl_customer_name.Size = new System.Drawing.Size(580, 37);
            this.lbl_customer_name.TabIndex = 3;
            this.lbl_customer_name.Text = "Pievienojiet BRIF fiskālā čeka QR saitu";
            // 
            // txt_customer_email
            // 
            this.txt_customer_email.EditValue = "";
            this.txt_customer_email.Location = new System.Drawing.Point(96, 86);
            this.txt_customer_email.Name = "txt_customer_email";
            this.txt_customer_email.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txt_customer_email.Properties.Appearance.Options.UseFont = true;
            this.txt_customer_email.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_customer_email.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_customer_email.Properties.EditValueChangedDelay = 700;
            this.txt_customer_email.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txt_customer_email.Size = new System.Drawing.Size(400, 32);
            this.txt_customer_email.TabIndex = 0;
            this.txt_customer_email.EditValueChanged += new System.EventHandler(this.txt_customer_email_EditValueChanged);
            this.txt_customer_email.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CountTheReceipt_KeyPress);
            // 
            // tmr_check_can_check_email
            // 
            this.tmr_check_can_check_email.Interval = 500;
            this.tmr_check_can_check_email.Tick += new System.EventHandler(this.tmr_check_can_check_email_Tick);
            // 
            // lbl_customer_balance
            // 
            this.lbl_customer_balance.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_customer_balance.Appearance.Options.UseFont = true;
            this.lbl_customer_balance.Appearance.Options.UseTextOptions = true;
            this.lbl_customer_balance.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_customer_balance.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lbl_customer_balance.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbl_customer_balance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_customer_balance.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_customer_balance.Location = new System.Drawing.Point(6, 167);
            this.lbl_customer_balance.Name = "lbl_customer_balance";
            this.lbl_customer_balance.ShowLineShadow = false;
            this.lbl_customer_balance.Size = new System.Drawing.Size(580, 68);
            this.lbl_customer_balance.TabIndex = 7;
            this.lbl_customer_balance.Text = "";
            // 
            // tmr_close_window
            // 
            this.tmr_close_window.Interval = 1;
            this.tmr_close_window.Tick += new System.EventHandler(this.tmr_close_window_Tick);
            // 
            // picture
            // 
            this.picture.Image = ((System.Drawing.Image)(resources.GetObject("picture.Image")));
            this.picture.Location = new System.Drawing.Point(96, 4);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(400, 75);
            this.picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture.TabIndex = 9;
            this.picture.TabStop = false;
            // 
            // frm_receipt_fiscal_qr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 356);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Glow;
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_receipt_fiscal_qr";
            this.Text = "Meklēt pēc klienta adreses";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_receipt_fiscal_qr_FormClosing);
            this.Load += new System.EventHandler(this.frm_receipt_fiscal_qr_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lbl_customer_name;
        private DevExpress.XtraEditors.TextEdit txt_customer_email;
        private System.Windows.Forms.Timer tmr_check_can_check_email;
        private DevExpress.XtraEditors.LabelControl lbl_customer_balance;
        private System.Windows.Forms.Timer tmr_close_window;
        private System.Windows.Forms.PictureBox picture;
    }
}
