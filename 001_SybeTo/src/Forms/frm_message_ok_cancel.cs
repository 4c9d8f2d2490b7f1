/*
 * Asks the user to confirm a message in a borderless, topmost dialog that runs modally inside its
 * constructor. Button clicks and the form-level KeyPress handler each set DialogResult, and that
 * ends ShowDialog. KeyPreview is on, so Enter and Escape work whatever control has focus. Only the
 * button texts are translated; the caption keeps its designer text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SybeTo.Global;

namespace SybeTo.Forms
{
    /// <summary>
    /// Confirmation with OK and Cancel. Like frm_message_yes_no it shows itself modally from the
    /// constructor, so the caller reads DialogResult after new returns: OK from the OK button or
    /// Enter, Cancel from the cancel button or Escape.
    /// </summary>
    public class frm_message_ok_cancel : XtraForm
    {
        private IContainer components;
        private SimpleButton btn_ok;
        private SimpleButton btn_cancel;
        private MemoEdit memoEdit;
        private PanelControl panelControl;
        private LabelControl lbl_caption;

        public frm_message_ok_cancel(string msg)
        {
            InitializeComponent();
            TopMost = true;
            memoEdit.Text = msg;
            btn_ok.Text = Languages.GetValue("OK");
            btn_cancel.Text = Languages.GetValue("CANCEL");

            // Starting from None means the dialog stays open until a button or key picks OK or
            // Cancel.
            DialogResult = DialogResult.None;

            btn_ok.Focus();
            // OK gets focus when the dialog opens, so the default choice is to confirm.
            ActiveControl = btn_ok;

            ShowDialog();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frm_message_ok_cancel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) confirms and Escape cancels; every other key leaves the dialog open.
            if (e.KeyChar == 13)
            {
                DialogResult = DialogResult.OK;
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the 530 by 240 form, with OK left of Cancel in the bottom panel and a read-only
        /// memo for the message.
        /// </summary>
        private void InitializeComponent()
        {
            btn_ok = new SimpleButton();
            btn_cancel = new SimpleButton();
            memoEdit = new MemoEdit();
            panelControl = new PanelControl();
            lbl_caption = new LabelControl();
            ((ISupportInitialize)memoEdit.Properties).BeginInit();
            ((ISupportInitialize)panelControl).BeginInit();
            panelControl.SuspendLayout();
            SuspendLayout();

            btn_ok.Appearance.Font = new Font("Tahoma", 18f, FontStyle.Bold);
            btn_ok.Appearance.Options.UseFont = true;
            btn_ok.ButtonStyle = BorderStyles.NoBorder;
            btn_ok.Location = new Point(204, 8);
            btn_ok.Name = "btn_ok";
            btn_ok.ShowToolTips = false;
            btn_ok.Size = new Size(131, 44);
            btn_ok.TabIndex = 0;
            btn_ok.Text = "OK";
            btn_ok.Click += btn_ok_Click;

            btn_cancel.Appearance.Font = new Font("Tahoma", 18f, FontStyle.Bold);
            btn_cancel.Appearance.Options.UseFont = true;
            btn_cancel.ButtonStyle = BorderStyles.NoBorder;
            btn_cancel.Location = new Point(359, 8);
            btn_cancel.Name = "btn_cancel";
            btn_cancel.ShowToolTips = false;
            btn_cancel.Size = new Size(131, 44);
            btn_cancel.TabIndex = 1;
            btn_cancel.Text = "Cancel";
            btn_cancel.Click += btn_cancel_Click;

            memoEdit.EditValue = "";
            memoEdit.Location = new Point(13, 51);
            memoEdit.Name = "memoEdit";
            memoEdit.Properties.AllowFocused = false;
            memoEdit.Properties.Appearance.BackColor = Color.FromArgb(246, 246, 246);
            memoEdit.Properties.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            memoEdit.Properties.Appearance.Options.UseBackColor = true;
            memoEdit.Properties.Appearance.Options.UseFont = true;
            memoEdit.Properties.ReadOnly = true;
            memoEdit.Size = new Size(503, 100);
            memoEdit.TabIndex = 2;

            panelControl.Controls.Add(btn_cancel);
            panelControl.Controls.Add(btn_ok);
            panelControl.Location = new Point(13, 171);
            panelControl.Name = "panelControl";
            panelControl.Size = new Size(503, 59);
            panelControl.TabIndex = 0;

            lbl_caption.Appearance.Font = new Font("Tahoma", 14f, FontStyle.Bold);
            lbl_caption.Appearance.Options.UseFont = true;
            lbl_caption.Appearance.Options.UseTextOptions = true;
            lbl_caption.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lbl_caption.AutoSizeMode = LabelAutoSizeMode.None;
            lbl_caption.Location = new Point(12, 12);
            lbl_caption.Name = "lbl_caption";
            lbl_caption.Size = new Size(504, 30);
            lbl_caption.TabIndex = 1;
            lbl_caption.Text = "Message";

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(530, 240);
            ControlBox = false;
            Controls.Add(lbl_caption);
            Controls.Add(panelControl);
            Controls.Add(memoEdit);
            FormBorderEffect = FormBorderEffect.Shadow;
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm_message_ok_cancel";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Message";
            KeyPress += frm_message_ok_cancel_KeyPress;
            ((ISupportInitialize)memoEdit.Properties).EndInit();
            ((ISupportInitialize)panelControl).EndInit();
            panelControl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
