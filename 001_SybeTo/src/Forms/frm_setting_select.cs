/*
 * Presents a small borderless menu of large buttons and reports which one was picked through the
 * id property once the form closes. Each choice button carries a numeric Tag that choose converts
 * into id before closing. The option button and the Escape key close the form without setting id,
 * leaving it at 0. Button captions are loaded from Global.Languages when the form is built.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System.Data;
using System.Drawing;
using FirebirdSql.Data.FirebirdClient;
using System.ComponentModel;

namespace SybeTo.Forms
{
    public class frm_setting_select : XtraForm
    {
        /// <summary>
        /// Only choose sets this, so 0 means no tagged button was picked.
        /// </summary>
        public short id { get; private set; }

        #region Contructor
        public frm_setting_select()
        {
            InitializeComponent();
            btn_top.Click += new EventHandler(choose);
            btn_report.Click += new EventHandler(choose);
            btn_employee.Click += new EventHandler(choose);
            btn_setting.Click += new EventHandler(choose);
            lanuage();
        }
        #endregion


        #region Event

        private void choose(Object sender, EventArgs e)
        {
            // Tag strings map to ids: top 1, report 2, employee 3, print order 4; e.g. Tag "2"
            // gives id 2. A sender that is not a SimpleButton throws here.
            SimpleButton btn = (SimpleButton)sender;
            this.id = Convert.ToInt16(btn.Tag);
            this.Close();
        }

        #endregion Event
        #region Function
        private void lanuage()
        {
            btn_setting.Text = Global.Languages.GetValue("btn_option");
            btn_top.Text = Global.Languages.GetValue("btn_top");
            btn_report.Text = Global.Languages.GetValue("btn_report");
            btn_employee.Text = Global.Languages.GetValue("btn_employee");
            // The print-order caption is replaced only when the language key is not EN; otherwise
            // the designer text stays.
            if (Global.Languages.GetValue("LANGUAGE") != "EN")
                btn_printOrder.Text = Global.Languages.GetValue("btn_printOrder");
        }
        #endregion Function

        private void frm_setting_select_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Fires even while a button has focus, because KeyPreview is set on the form.
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        private void btn_ClosePanel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        private IContainer components = null;
        private SimpleButton btn_report;
        private SimpleButton btn_top;
        private SimpleButton btn_employee;
        private SimpleButton btn_setting;
        private SimpleButton btn_printOrder;
        private void InitializeComponent()
        {
            this.btn_report = new SimpleButton();
            this.btn_top = new SimpleButton();
            this.btn_employee = new SimpleButton();
            this.btn_setting = new SimpleButton();
            this.btn_printOrder = new SimpleButton();
            this.SuspendLayout();
            // 
            // btn_report
            // 
            this.btn_report.AllowFocus = false;
            this.btn_report.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btn_report.Appearance.Options.UseFont = true;
            this.btn_report.ButtonStyle = BorderStyles.HotFlat;
            this.btn_report.Location = new Point(13, 73);
            this.btn_report.Name = "btn_report";
            this.btn_report.ShowFocusRectangle = DefaultBoolean.False;
            this.btn_report.Size = new Size(310, 50);
            this.btn_report.TabIndex = 1;
            this.btn_report.Tag = "2";
            this.btn_report.Text = "Report";
            this.btn_report.Click += new EventHandler(this.choose);
            // 
            // btn_top
            // 
            this.btn_top.AllowFocus = false;
            this.btn_top.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btn_top.Appearance.Options.UseFont = true;
            this.btn_top.ButtonStyle = BorderStyles.HotFlat;
            this.btn_top.Location = new Point(13, 17);
            this.btn_top.Name = "btn_top";
            this.btn_top.ShowFocusRectangle = DefaultBoolean.False;
            this.btn_top.Size = new Size(310, 50);
            this.btn_top.TabIndex = 0;
            this.btn_top.Tag = "1";
            this.btn_top.Text = "Top";
            this.btn_top.Click += new EventHandler(this.choose);
            // 
            // btn_employee
            // 
            this.btn_employee.AllowFocus = false;
            this.btn_employee.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btn_employee.Appearance.Options.UseFont = true;
            this.btn_employee.ButtonStyle = BorderStyles.HotFlat;
            this.btn_employee.Location = new Point(13, 129);
            this.btn_employee.Name = "btn_employee";
            this.btn_employee.ShowFocusRectangle = DefaultBoolean.False;
            this.btn_employee.Size = new Size(310, 50);
            this.btn_employee.TabIndex = 2;
            this.btn_employee.Tag = "3";
            this.btn_employee.Text = "Employee";
            this.btn_employee.Click += new EventHandler(this.choose);
            // 
            // btn_setting
            // 
            this.btn_setting.AllowFocus = false;
            this.btn_setting.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btn_setting.Appearance.BackColor = Color.Firebrick;
            this.btn_setting.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btn_setting.Appearance.ForeColor = Color.White;
            this.btn_setting.Appearance.Options.UseBackColor = true;
            this.btn_setting.Appearance.Options.UseFont = true;
            this.btn_setting.Appearance.Options.UseForeColor = true;
            this.btn_setting.AppearanceHovered.BackColor = Color.IndianRed;
            this.btn_setting.AppearanceHovered.Options.UseBackColor = true;
            this.btn_setting.AppearancePressed.BackColor = Color.IndianRed;
            this.btn_setting.AppearancePressed.Options.UseBackColor = true;
            this.btn_setting.ButtonStyle = BorderStyles.HotFlat;
            this.btn_setting.ImageOptions.ImageIndex = 6;
            this.btn_setting.Location = new Point(97, 215);
            this.btn_setting.Name = "btn_setting";
            this.btn_setting.ShowFocusRectangle = DefaultBoolean.False;
            this.btn_setting.Size = new Size(131, 50);
            this.btn_setting.TabIndex = 3;
            this.btn_setting.Text = "Option";
            this.btn_setting.Click += new EventHandler(this.btn_ClosePanel_Click);
            // 
            // btn_printOrder
            // 
            this.btn_printOrder.AllowFocus = false;
            this.btn_printOrder.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btn_printOrder.Appearance.Options.UseFont = true;
            this.btn_printOrder.ButtonStyle = BorderStyles.HotFlat;
            this.btn_printOrder.Location = new Point(12, 185);
            this.btn_printOrder.Name = "btn_printOrder";
            this.btn_printOrder.ShowFocusRectangle = DefaultBoolean.False;
            this.btn_printOrder.Size = new Size(310, 50);
            this.btn_printOrder.TabIndex = 4;
            this.btn_printOrder.Tag = "4";
            this.btn_printOrder.Text = "Print order";
            this.btn_printOrder.Visible = false;
            this.btn_printOrder.Click += new EventHandler(this.choose);
            // 
            // frm_setting_select
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(335, 275);
            this.Controls.Add(this.btn_setting);
            this.Controls.Add(this.btn_printOrder);
            this.Controls.Add(this.btn_employee);
            this.Controls.Add(this.btn_top);
            this.Controls.Add(this.btn_report);
            this.FormBorderEffect = FormBorderEffect.Glow;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_setting_select";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "setting_select";
            this.KeyUp += new KeyEventHandler(this.frm_setting_select_KeyUp);
            this.ResumeLayout(false);
        }
    }
}
