/*
 * Shows a modal, borderless notice over a given form when a desk check response reports a status
 * other than Active. The text is the localized status name plus any extra data, and the Update
 * button appears only for UpdateRequire. Closing is always cancelled, so the Exit button, which
 * ends the process, is the only way out.
 */
using DevExpress.XtraEditors;
using SybeTo.Global;
using SybeTo.Models.SYS;
using SybeTo.Persistents;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    /// <summary>
    /// Shown by the subscription check when the desk is not active. The dialog cannot be closed:
    /// the user may start the update (when one is required), read About, or leave the program.
    /// </summary>
    public class frm_desk_notification : XtraForm
    {
        private IContainer components;
        private LabelControl label_status;
        private SimpleButton btn_update;
        private SimpleButton btn_about;
        private SimpleButton btn_cancel;

        public frm_desk_notification(DeskCheck_ResponseModel _response, Form frm)
        {
            InitializeComponent();
            // A null response or an Active status returns before ShowDialog, so the form is built
            // but never shown.
            if (_response == null || _response.status == DeskStatus.Active)
                return;

            string text = Languages.GetValue(_response.status.ToString());
            // Extra data goes on a second line only when its string form is not blank.
            if (_response.data != null && !string.IsNullOrWhiteSpace(_response.data.ToString()))
                text += Environment.NewLine + _response.data.ToString();
            label_status.Text = text;
            btn_update.Visible = _response.status == DeskStatus.UpdateRequire;
            // ShowDialog runs inside the constructor, so the caller's new expression blocks while
            // the dialog is up.
            ShowDialog(frm);
        }

        private void frm_desk_notification_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        private void btn_update_Click(object sender, EventArgs e)
        {
            var updater = new AppUpdater();
            updater.StartUpdate(false);

            // A number above zero counts as failure; it and its text go to frm_message, and this
            // dialog stays open.
            if (updater.ErrorNo() > 0)
            {
                new frm_message(new Models.Errors.Error(updater.ErrorNo(), updater.ErrorDescription()), this);
            }
        }

        private void btn_about_Click(object sender, EventArgs e)
        {
            new Main.frm_about(this);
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
            this.components = new Container();
            this.label_status = new LabelControl();
            this.btn_update = new SimpleButton();
            this.btn_about = new SimpleButton();
            this.btn_cancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // label_status
            // 
            this.label_status.Appearance.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.label_status.Appearance.Options.UseFont = true;
            this.label_status.Appearance.Options.UseTextOptions = true;
            this.label_status.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_status.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.label_status.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.label_status.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_status.Location = new Point(12, 12);
            this.label_status.Name = "label_status";
            this.label_status.Size = new Size(476, 340);
            this.label_status.TabIndex = 0;
            this.label_status.Text = "label_status";
            // 
            // btn_update
            // 
            this.btn_update.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_update.Appearance.Font = new Font("Tahoma", 10F);
            this.btn_update.Appearance.Options.UseFont = true;
            this.btn_update.Location = new Point(12, 358);
            this.btn_update.Name = "btn_update";
            this.btn_update.Size = new Size(90, 30);
            this.btn_update.TabIndex = 3;
            this.btn_update.Text = "Update";
            this.btn_update.Visible = false;
            this.btn_update.Click += new EventHandler(this.btn_update_Click);
            // 
            // btn_about
            // 
            this.btn_about.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_about.Appearance.Font = new Font("Tahoma", 10F);
            this.btn_about.Appearance.Options.UseFont = true;
            this.btn_about.Location = new Point(292, 358);
            this.btn_about.Name = "btn_about";
            this.btn_about.Size = new Size(100, 30);
            this.btn_about.TabIndex = 2;
            this.btn_about.Text = "About";
            this.btn_about.Click += new EventHandler(this.btn_about_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_cancel.Appearance.Font = new Font("Tahoma", 10F);
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Location = new Point(398, 358);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(90, 30);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "Exit";
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // frm_desk_notification
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 400);
            this.Controls.Add(this.btn_about);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_update);
            this.Controls.Add(this.label_status);
            this.FormBorderEffect = FormBorderEffect.Shadow;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_desk_notification";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frm_desk_notification";
            this.FormClosing += new FormClosingEventHandler(this.frm_desk_notification_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
