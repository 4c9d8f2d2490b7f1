namespace SybeTo.Forms.rmk.promo
{
    partial class frm_external_promo_code
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbl_code = new DevExpress.XtraEditors.LabelControl();
            this.txt_code = new DevExpress.XtraEditors.TextEdit();
            this.btn_find = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_customer = new DevExpress.XtraEditors.LabelControl();
            this.lbl_points = new DevExpress.XtraEditors.LabelControl();
            this.txt_points = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_code.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_points.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(276, 10);
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // page_name
            // 
            this.page_name.Size = new System.Drawing.Size(594, 50);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.txt_points);
            this.panel_content.Controls.Add(this.lbl_points);
            this.panel_content.Controls.Add(this.lbl_customer);
            this.panel_content.Controls.Add(this.btn_find);
            this.panel_content.Controls.Add(this.txt_code);
            this.panel_content.Controls.Add(this.lbl_code);
            this.panel_content.Size = new System.Drawing.Size(594, 238);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 288);
            this.panel_bottom.Size = new System.Drawing.Size(594, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(440, 10);
            // 
            // lbl_code
            // 
            this.lbl_code.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_code.Appearance.Options.UseFont = true;
            this.lbl_code.Location = new System.Drawing.Point(12, 18);
            this.lbl_code.Name = "lbl_code";
            this.lbl_code.Size = new System.Drawing.Size(120, 19);
            this.lbl_code.TabIndex = 0;
            this.lbl_code.Text = "Code";
            // 
            // txt_code
            // 
            this.txt_code.Location = new System.Drawing.Point(140, 12);
            this.txt_code.Name = "txt_code";
            this.txt_code.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.txt_code.Properties.Appearance.Options.UseFont = true;
            this.txt_code.Size = new System.Drawing.Size(300, 30);
            this.txt_code.TabIndex = 1;
            this.txt_code.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_code_KeyPress);
            // 
            // btn_find
            // 
            this.btn_find.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_find.Appearance.Options.UseFont = true;
            this.btn_find.Location = new System.Drawing.Point(448, 10);
            this.btn_find.Name = "btn_find";
            this.btn_find.Size = new System.Drawing.Size(132, 34);
            this.btn_find.TabIndex = 2;
            this.btn_find.Text = "Search";
            this.btn_find.Click += new System.EventHandler(this.btn_find_Click);
            // 
            // lbl_customer
            // 
            this.lbl_customer.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_customer.Appearance.Options.UseFont = true;
            this.lbl_customer.Appearance.Options.UseTextOptions = true;
            this.lbl_customer.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbl_customer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_customer.Location = new System.Drawing.Point(12, 56);
            this.lbl_customer.Name = "lbl_customer";
            this.lbl_customer.Size = new System.Drawing.Size(568, 120);
            this.lbl_customer.TabIndex = 3;
            // 
            // lbl_points
            // 
            this.lbl_points.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_points.Appearance.Options.UseFont = true;
            this.lbl_points.Location = new System.Drawing.Point(12, 192);
            this.lbl_points.Name = "lbl_points";
            this.lbl_points.Size = new System.Drawing.Size(120, 19);
            this.lbl_points.TabIndex = 4;
            this.lbl_points.Text = "Points";
            // 
            // txt_points
            // 
            this.txt_points.EditValue = "0";
            this.txt_points.Location = new System.Drawing.Point(140, 186);
            this.txt_points.Name = "txt_points";
            this.txt_points.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.txt_points.Properties.Appearance.Options.UseFont = true;
            this.txt_points.Size = new System.Drawing.Size(300, 30);
            this.txt_points.TabIndex = 5;
            // 
            // frm_external_promo_code
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 356);
            this.ControlBox = false;
            this.Name = "frm_external_promo_code";
            this.Text = "Promo code";
            this.Load += new System.EventHandler(this.frm_external_promo_code_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_external_promo_code_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_code.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_points.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbl_code;
        private DevExpress.XtraEditors.TextEdit txt_code;
        private DevExpress.XtraEditors.SimpleButton btn_find;
        private DevExpress.XtraEditors.LabelControl lbl_customer;
        private DevExpress.XtraEditors.LabelControl lbl_points;
        private DevExpress.XtraEditors.TextEdit txt_points;
    }
}
