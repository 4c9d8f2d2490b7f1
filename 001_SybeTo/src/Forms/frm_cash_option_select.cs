/*
 * Shows a borderless dialog with one large button for each supplied action, stacked vertically,
 * and sizes the form to fit them. Clicking an action button stores that action's id in the id
 * property and closes with DialogResult.OK. The close button or Escape closes with Cancel. The id
 * property keeps its default of zero unless an action button was clicked.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public class frm_cash_option_select : DevExpress.XtraEditors.XtraForm
    {
        public int id { get; private set; }

        #region: deep_block :
        public frm_cash_option_select(SybeTo.Models.SYS.DynamicAction[] actions)
        {
            InitializeComponent();
            // Cancel is set up front so that any close that does not go through an action button
            // reports no selection.
            this.DialogResult = DialogResult.Cancel;
            // The height is a top margin of 17, plus 56 per button (50 tall with a 6 gap), plus 70
            // for the close row. For example, three actions give 17 + 168 + 70 = 255.
            this.Height = 17 + (actions.Length * 56) + 70;

            int x = 13;
            int y = 17;
            foreach (var a in actions)
            {
                DevExpress.XtraEditors.SimpleButton btn = new DevExpress.XtraEditors.SimpleButton()
                {
                    Name = string.Format("btn_{0}", a.id),
                    AllowFocus = false,
                };
                btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
                btn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
                btn.Size = new Size(310, 50);
                btn.TabIndex = 0;
                // Tag carries the action id back to btnSelect_Click, which converts it to an int.
                btn.Tag = a.id;
                btn.Text = SybeTo.Global.Languages.GetValue(a.caption);
                btn.Location = new Point(x, y);
                btn.Appearance.Font = new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
                btn.Appearance.Options.UseFont = true;
                btn.Click += new System.EventHandler(this.btnSelect_Click);
                this.Controls.Add(btn);
                y += 6 + 50;
            }

            // The close button is placed 60 above the bottom edge, inside the 70 reserved below
            // the stack.
            this.btnClose.Location = new Point(97, (this.Height - 60));
            // This replaces the designer's fixed "Close" text with the translated value.
            LoadLanguage();
        }
        #endregion
        #region: startup_block :
        private void btnSelect_Click(object sender, EventArgs e)
        {
            var btn = (DevExpress.XtraEditors.SimpleButton)sender;
            this.id = Convert.ToInt32(btn.Tag);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
        #region: mouse/key_block :
        private void LoadLanguage()
        {
            this.btnClose.Text = SybeTo.Global.Languages.GetValue("Close");
        }
        private void frm_cash_option_select_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled in InitializeComponent, so the form receives this key before
            // its buttons do.
            if (e.KeyData == Keys.Escape) { this.DialogResult = DialogResult.Cancel; this.Close(); }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel; this.Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            //
            // btnClose
            //
            this.btnClose.AllowFocus = false;
            this.btnClose.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnClose.Appearance.BackColor = Color.Firebrick;
            this.btnClose.Appearance.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnClose.Appearance.ForeColor = Color.White;
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Appearance.Options.UseForeColor = true;
            this.btnClose.AppearanceHovered.BackColor = Color.IndianRed;
            this.btnClose.AppearanceHovered.Options.UseBackColor = true;
            this.btnClose.AppearancePressed.BackColor = Color.IndianRed;
            this.btnClose.AppearancePressed.Options.UseBackColor = true;
            this.btnClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnClose.ImageOptions.ImageIndex = 6;
            this.btnClose.Location = new Point(97, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnClose.Size = new Size(131, 50);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // frm_cash_option_select
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(335, 70);
            this.Controls.Add(this.btnClose);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Glow;
            this.FormBorderStyle = FormBorderStyle.None;
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_cash_option_select";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "110";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_cash_option_select_KeyUp);
            this.ResumeLayout(false);
        }
    }
}
