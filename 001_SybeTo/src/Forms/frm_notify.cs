/*
 * Shows a borderless, semi-transparent notice near the top-right of the primary screen, with a
 * header and a message, in red for errors and green otherwise. The constructor fills the labels
 * and starts tmr_close. After 2 seconds its tick hands off to tmr_hide, which fades the form every
 * 15 ms and closes it once faded. tmr_close stops itself in the same tick that starts the fade, so
 * it fires only once.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.ComponentModel;

namespace SybeTo.Forms
{
    public class frm_notify : XtraForm
    {
        #region Attribute
        #endregion
        #region Constructor
        public frm_notify(string _header, string _message, bool _is_error = false)
        {
            InitializeComponent();

            // Replaces the designer's 0.4 opacity, and the fade in hideWindow_Tick starts from
            // this value.
            this.Opacity = 0.8;
            // X leaves a 10-pixel gap from the working area's right edge, e.g. 1920 - 216 - 10 =
            // 1694 for a 216-pixel form; StartPosition is Manual, so this location is used as set.
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - this.Width - 10, this.Top + 100);

            lbl_notify_header.Text = _header;
            lbl_notify_message.Text = _message;
            if (_is_error == true)
            {
                this.BackColor = System.Drawing.Color.Firebrick;
            }
            else
            {
                this.BackColor = System.Drawing.Color.ForestGreen;
            }

            tmr_close.Interval = 2000;
            tmr_close.Enabled = true;
            tmr_close.Start();
        }

        #endregion
        #region Property
        #endregion
        #region Event
        #endregion
        #region Function
        #endregion

        #region Timer

        private void focusOrHide_Tick(Object Sender, EventArgs e)
        {
            tmr_hide.Interval = 15;
            tmr_hide.Enabled = true;
            tmr_hide.Start();

            tmr_close.Stop();
            tmr_close.Enabled = false;
        }

        private void hideWindow_Tick(Object Sender, EventArgs e)
        {
            // Each tick removes 0.02, so from 0.8 it takes about 28 ticks to reach 0.25, where the
            // timer stops and the form closes.
            if (this.Opacity > 0.25)
                this.Opacity -= 0.02;
            else
            {
                tmr_hide.Stop();
                tmr_hide.Enabled = false;
                this.Close();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        private IContainer components;
        private LabelControl lbl_notify_header;
        private Timer tmr_close;
        private Timer tmr_hide;
        private LabelControl lbl_notify_message;
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbl_notify_header = new LabelControl();
            this.tmr_close = new Timer(this.components);
            this.tmr_hide = new Timer(this.components);
            this.lbl_notify_message = new LabelControl();
            this.SuspendLayout();
            // 
            // lbl_notify_header
            // 
            this.lbl_notify_header.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lbl_notify_header.Appearance.ForeColor = Color.White;
            this.lbl_notify_header.Appearance.Options.UseFont = true;
            this.lbl_notify_header.Appearance.Options.UseForeColor = true;
            this.lbl_notify_header.Appearance.Options.UseTextOptions = true;
            this.lbl_notify_header.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_notify_header.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lbl_notify_header.Dock = DockStyle.Top;
            this.lbl_notify_header.LineLocation = LineLocation.Bottom;
            this.lbl_notify_header.Location = new Point(6, 6);
            this.lbl_notify_header.Name = "lbl_notify_header";
            this.lbl_notify_header.ShowLineShadow = false;
            this.lbl_notify_header.Size = new Size(204, 34);
            this.lbl_notify_header.TabIndex = 17;
            this.lbl_notify_header.Text = "GENERAL_HEADER";
            // 
            // tmr_close
            // 
            this.tmr_close.Tick += new EventHandler(this.focusOrHide_Tick);
            // 
            // tmr_hide
            // 
            this.tmr_hide.Tick += new EventHandler(this.hideWindow_Tick);
            // 
            // lbl_notify_message
            // 
            this.lbl_notify_message.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbl_notify_message.Appearance.ForeColor = Color.White;
            this.lbl_notify_message.Appearance.Options.UseFont = true;
            this.lbl_notify_message.Appearance.Options.UseForeColor = true;
            this.lbl_notify_message.Appearance.Options.UseTextOptions = true;
            this.lbl_notify_message.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lbl_notify_message.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbl_notify_message.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbl_notify_message.Dock = DockStyle.Fill;
            this.lbl_notify_message.LineLocation = LineLocation.Bottom;
            this.lbl_notify_message.Location = new Point(6, 40);
            this.lbl_notify_message.Name = "lbl_notify_message";
            this.lbl_notify_message.Padding = new Padding(3);
            this.lbl_notify_message.ShowLineShadow = false;
            this.lbl_notify_message.Size = new Size(204, 25);
            this.lbl_notify_message.TabIndex = 18;
            this.lbl_notify_message.Text = "GENERAL_MESSAGE_BOX";
            // 
            // frm_notify
            // 
            this.Appearance.BackColor = Color.Firebrick;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(9F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(216, 71);
            this.Controls.Add(this.lbl_notify_message);
            this.Controls.Add(this.lbl_notify_header);
            this.Font = new Font("Tahoma", 12F);
            this.FormBorderEffect = FormBorderEffect.Shadow;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_notify";
            this.Opacity = 0.4D;
            this.Padding = new Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
