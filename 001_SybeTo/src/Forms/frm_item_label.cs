/*
 * Waits for an item token, scanned or typed, and closes with OK as soon as non-empty text settles
 * in edit_token. The editor raises EditValueChanged 700 ms after typing stops, or at once after
 * Enter; non-empty text turns the box green and read-only and starts Timer_confirm, whose first
 * tick closes the form. Empty text starts timer1, which blinks an error and then unlocks the box.
 * FormClosing refuses every close until comfirm_status is set, so only the confirm tick and
 * btn_cancel end the dialog. Load switches the keyboard layout and FormClosed restores it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SybeTo.Global;

namespace SybeTo.Forms
{
    public partial class frm_item_label : frm_base2
    {
        Models.Retail.Item item;

        /// <summary>
        /// Gate read by FormClosing; a close attempt is cancelled until this is true.
        /// </summary>
        bool comfirm_status = false;

        /// <summary>
        /// Tick counter for timer1's error blink; past 2 the blink ends and the counter resets.
        /// </summary>
        int can_use = 0;

        /// <summary>
        /// Toggles each timer1 tick to alternate the editor's MistyRose background on and off.
        /// </summary>
        bool allow_add = false;
        /// <summary>
        /// When true, the next EditValueChanged is swallowed and the flag is reset.
        /// </summary>
        bool enb = false;
        public int ErrorNo { get; private set; }
        public string ErrorDescription { get; private set; }

        void ClearError()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        /// <summary>
        /// Layout active before Load changed it, put back in FormClosed.
        /// </summary>
        System.Windows.Forms.InputLanguage orgLanguage;

        public frm_item_label(Models.Retail.Item item)
        {
            InitializeComponent();
            this.item = item;
            
            label_desc.Text = "";

            this.ActiveControl = edit_token;
            // Stays Cancel unless Timer_confirm_Tick sets OK.
            this.DialogResult = DialogResult.Cancel;
            // OK is hidden, so confirmation happens only through the confirm timer.
            this.btn_ok.Hide();

            InitializeForm();
        }

        private void frm_item_label_Load(object sender, EventArgs e)
        {
            page_name.Text = Languages.GetValue("Item Label");
            btn_cancel.Text = Languages.GetValue("Close");
            label_info.Text = Languages.GetValue("Please Scan Item Barcode or Enter it as keyboard");

            
            orgLanguage = System.Windows.Forms.InputLanguage.CurrentInputLanguage;

            InputLanguage lang = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo("en-US"));

            // Falls back to the system default layout when en-US is not installed.
            if (InputLanguage.InstalledInputLanguages.IndexOf(lang) >= 0)
            {
                InputLanguage.CurrentInputLanguage = lang;
            }
            else
            {
                InputLanguage.CurrentInputLanguage = InputLanguage.DefaultInputLanguage;
            }
        }

        private void edit_token_EditValueChanged(object sender, EventArgs e)
        {
            if (enb)
            {
                enb = false;
            }
            else
            {
                // Restores buffered firing, which edit_token_KeyPress switches off on Enter.
                edit_token.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
                if (edit_token.Text.Trim().Length > 0)
                {
                    edit_token.BackColor = Color.PaleGreen;
                    edit_token.ReadOnly = true;
                    label_info.ForeColor = Color.Blue;
                    Timer_confirm.Enabled = true;
                    Timer_confirm.Enabled = true;
                }
                else
                {
                    // Empty text starts the error blink instead of confirming.
                    timer1.Enabled = true;
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Four ticks at 500 ms: tick 1 sets MistyRose and shows the error (can_use 0 to 1),
            // tick 2 clears it, tick 3 sets it, tick 4 sees 3 and resets everything.
            if (can_use > 2)
            {
                edit_token.ReadOnly = false;
                edit_token.Properties.Appearance.Options.UseBackColor = false;
                can_use = 0;
                allow_add = false;
                label_info.ForeColor = Color.FromArgb(68, 68, 68);
                timer1.Enabled = false;
                return;
            }

            if(!allow_add)
            {
                edit_token.Properties.Appearance.BackColor = Color.MistyRose;
                edit_token.Properties.Appearance.Options.UseBackColor = true;
            }
            else
            {
                edit_token.Properties.Appearance.Options.UseBackColor = false;
            }

            allow_add = !allow_add;

            // Only the first tick clears the text and shows the red message.
            if (can_use == 0)
            {
                edit_token.ReadOnly = true;
                edit_token.Text = "";
                label_info.ForeColor = Color.Red;
                label_info.Text = Languages.GetValue("Cannot find this item!");
            }

            int nxt = can_use + 1;
            can_use = nxt;
        }

        void ShowError(string error, string error2, bool show_sound = true)
        {
            edit_token.Text = "";

            label_info.ForeColor = Color.Red;
            label_info.Text = error;


            label_desc.ForeColor = Color.Red;
            label_desc.Text = error2;
        }

        private void edit_token_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == (char)13)
            {
                // Enter makes the pending value fire immediately rather than after the 700 ms
                // buffer.
                edit_token.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            }
        }

        private void Timer_confirm_Tick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            // Must be set before Close, or FormClosing cancels the close.
            comfirm_status = true;

            this.Close();
        }

        private void frm_item_label_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks closing by the title bar or any other path that does not set the flag first.
            if (!comfirm_status)
            {
                e.Cancel = true;
            }
        }

        private void btn_pay_Click(object sender, EventArgs e)
        {
            comfirm_status = true;
            this.Close();
        }

        private void frm_item_label_FormClosed(object sender, FormClosedEventArgs e)
        {
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = orgLanguage;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Lets FormClosing allow this close while the result stays Cancel.
            comfirm_status = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
