/*
 * Shows the not-found notice as a borderless, topmost dialog that blocks inside its own
 * constructor. The OK click and the form-level KeyPress handler both set DialogResult, which ends
 * ShowDialog. KeyPreview is on, so keys reach the form before the focused button. The caller
 * continues after new returns, with the form already hidden.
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
    /// Tells the cashier that a scanned or typed item was not found; the text given (a code or a
    /// message, may be empty) is shown under the caption. It shows itself modally from the
    /// constructor and closes with the OK button, Enter or Escape.
    /// </summary>
    public class frm_item_not_found : XtraForm
    {
        private IContainer components;
        private SimpleButton btn_ok;
        private MemoEdit memoEdit;
        private PanelControl panelControl;
        private LabelControl lbl_caption;

        public frm_item_not_found(string msg)
        {
            InitializeComponent();
            TopMost = true;
            memoEdit.Text = msg;
            btn_ok.Text = Languages.GetValue("OK");
            lbl_caption.Text = Languages.GetValue("Item not found");

            // Any value other than None, set while the dialog runs, closes it.
            DialogResult = DialogResult.None;

            btn_ok.Focus();
            ActiveControl = btn_ok;

            // Blocks until a handler sets DialogResult, so the constructor returns only after the
            // user dismisses the notice.
            ShowDialog();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void frm_item_not_found_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 is Enter's carriage return. Enter and Escape both give OK, so this dialog
            // has no cancel outcome.
            if (e.KeyChar == 13 || e.KeyChar == (char)Keys.Escape)
            {
                DialogResult = DialogResult.OK;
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

        private void InitializeComponent()
        {
            btn_ok = new SimpleButton();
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
            btn_ok.Location = new Point(359, 8);
            btn_ok.Name = "btn_ok";
            btn_ok.ShowToolTips = false;
            btn_ok.Size = new Size(131, 44);
            btn_ok.TabIndex = 0;
            btn_ok.Text = "OK";
            btn_ok.Click += btn_ok_Click;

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
            lbl_caption.Text = "Item not found";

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
            Name = "frm_item_not_found";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Item not found";
            KeyPress += frm_item_not_found_KeyPress;
            ((ISupportInitialize)memoEdit.Properties).EndInit();
            ((ISupportInitialize)panelControl).EndInit();
            panelControl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
