namespace SybeTo.Forms
{
    partial class frm_add_retail_card_with_customer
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
            this.lbl_barcode = new DevExpress.XtraEditors.LabelControl();
            this.txt_barcode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_last_name = new DevExpress.XtraEditors.LabelControl();
            this.txt_last_name = new DevExpress.XtraEditors.TextEdit();
            this.lbl_first_name = new DevExpress.XtraEditors.LabelControl();
            this.txt_first_name = new DevExpress.XtraEditors.TextEdit();
            this.lbl_middle_name = new DevExpress.XtraEditors.LabelControl();
            this.txt_middle_name = new DevExpress.XtraEditors.TextEdit();
            this.lbl_phone = new DevExpress.XtraEditors.LabelControl();
            this.txt_phone = new DevExpress.XtraEditors.TextEdit();
            this.lbl_birth = new DevExpress.XtraEditors.LabelControl();
            this.edit_birth = new DevExpress.XtraEditors.DateEdit();
            this.lbl_sex = new DevExpress.XtraEditors.LabelControl();
            this.cmb_sex = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_barcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_last_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_first_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_middle_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_phone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_birth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_sex.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(282, 10);
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // page_name
            // 
            this.page_name.Size = new System.Drawing.Size(600, 50);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.txt_barcode);
            this.panel_content.Controls.Add(this.lbl_barcode);
            this.panel_content.Controls.Add(this.txt_last_name);
            this.panel_content.Controls.Add(this.lbl_last_name);
            this.panel_content.Controls.Add(this.txt_first_name);
            this.panel_content.Controls.Add(this.lbl_first_name);
            this.panel_content.Controls.Add(this.txt_middle_name);
            this.panel_content.Controls.Add(this.lbl_middle_name);
            this.panel_content.Controls.Add(this.txt_phone);
            this.panel_content.Controls.Add(this.lbl_phone);
            this.panel_content.Controls.Add(this.edit_birth);
            this.panel_content.Controls.Add(this.lbl_birth);
            this.panel_content.Controls.Add(this.cmb_sex);
            this.panel_content.Controls.Add(this.lbl_sex);
            this.panel_content.Size = new System.Drawing.Size(600, 288);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 338);
            this.panel_bottom.Size = new System.Drawing.Size(600, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(446, 10);
            // 
            // lbl_barcode
            // 
            this.lbl_barcode.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_barcode.Appearance.Options.UseFont = true;
            this.lbl_barcode.Location = new System.Drawing.Point(12, 18);
            this.lbl_barcode.Name = "lbl_barcode";
            this.lbl_barcode.Size = new System.Drawing.Size(150, 19);
            this.lbl_barcode.TabIndex = 0;
            this.lbl_barcode.Text = "Card barcode";
            // 
            // txt_barcode
            // 
            this.txt_barcode.Location = new System.Drawing.Point(180, 12);
            this.txt_barcode.Name = "txt_barcode";
            this.txt_barcode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txt_barcode.Properties.Appearance.Options.UseFont = true;
            this.txt_barcode.Size = new System.Drawing.Size(400, 28);
            this.txt_barcode.TabIndex = 1;
            // 
            // lbl_last_name
            // 
            this.lbl_last_name.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_last_name.Appearance.Options.UseFont = true;
            this.lbl_last_name.Location = new System.Drawing.Point(12, 56);
            this.lbl_last_name.Name = "lbl_last_name";
            this.lbl_last_name.Size = new System.Drawing.Size(150, 19);
            this.lbl_last_name.TabIndex = 2;
            this.lbl_last_name.Text = "Last name";
            // 
            // txt_last_name
            // 
            this.txt_last_name.Location = new System.Drawing.Point(180, 50);
            this.txt_last_name.Name = "txt_last_name";
            this.txt_last_name.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txt_last_name.Properties.Appearance.Options.UseFont = true;
            this.txt_last_name.Size = new System.Drawing.Size(400, 28);
            this.txt_last_name.TabIndex = 3;
            // 
            // lbl_first_name
            // 
            this.lbl_first_name.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_first_name.Appearance.Options.UseFont = true;
            this.lbl_first_name.Location = new System.Drawing.Point(12, 94);
            this.lbl_first_name.Name = "lbl_first_name";
            this.lbl_first_name.Size = new System.Drawing.Size(150, 19);
            this.lbl_first_name.TabIndex = 4;
            this.lbl_first_name.Text = "First name";
            // 
            // txt_first_name
            // 
            this.txt_first_name.Location = new System.Drawing.Point(180, 88);
            this.txt_first_name.Name = "txt_first_name";
            this.txt_first_name.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txt_first_name.Properties.Appearance.Options.UseFont = true;
            this.txt_first_name.Size = new System.Drawing.Size(400, 28);
            this.txt_first_name.TabIndex = 5;
            // 
            // lbl_middle_name
            // 
            this.lbl_middle_name.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_middle_name.Appearance.Options.UseFont = true;
            this.lbl_middle_name.Location = new System.Drawing.Point(12, 132);
            this.lbl_middle_name.Name = "lbl_middle_name";
            this.lbl_middle_name.Size = new System.Drawing.Size(150, 19);
            this.lbl_middle_name.TabIndex = 6;
            this.lbl_middle_name.Text = "Middle name";
            // 
            // txt_middle_name
            // 
            this.txt_middle_name.Location = new System.Drawing.Point(180, 126);
            this.txt_middle_name.Name = "txt_middle_name";
            this.txt_middle_name.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txt_middle_name.Properties.Appearance.Options.UseFont = true;
            this.txt_middle_name.Size = new System.Drawing.Size(400, 28);
            this.txt_middle_name.TabIndex = 7;
            // 
            // lbl_phone
            // 
            this.lbl_phone.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_phone.Appearance.Options.UseFont = true;
            this.lbl_phone.Location = new System.Drawing.Point(12, 170);
            this.lbl_phone.Name = "lbl_phone";
            this.lbl_phone.Size = new System.Drawing.Size(150, 19);
            this.lbl_phone.TabIndex = 8;
            this.lbl_phone.Text = "Phone";
            // 
            // txt_phone
            // 
            this.txt_phone.Location = new System.Drawing.Point(180, 164);
            this.txt_phone.Name = "txt_phone";
            this.txt_phone.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txt_phone.Properties.Appearance.Options.UseFont = true;
            this.txt_phone.Size = new System.Drawing.Size(400, 28);
            this.txt_phone.TabIndex = 9;
            // 
            // lbl_birth
            // 
            this.lbl_birth.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_birth.Appearance.Options.UseFont = true;
            this.lbl_birth.Location = new System.Drawing.Point(12, 208);
            this.lbl_birth.Name = "lbl_birth";
            this.lbl_birth.Size = new System.Drawing.Size(150, 19);
            this.lbl_birth.TabIndex = 10;
            this.lbl_birth.Text = "Date of birth";
            // 
            // edit_birth
            // 
            this.edit_birth.Location = new System.Drawing.Point(180, 202);
            this.edit_birth.Name = "edit_birth";
            this.edit_birth.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edit_birth.Properties.Appearance.Options.UseFont = true;
            this.edit_birth.Size = new System.Drawing.Size(400, 28);
            this.edit_birth.TabIndex = 11;
            // 
            // lbl_sex
            // 
            this.lbl_sex.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_sex.Appearance.Options.UseFont = true;
            this.lbl_sex.Location = new System.Drawing.Point(12, 246);
            this.lbl_sex.Name = "lbl_sex";
            this.lbl_sex.Size = new System.Drawing.Size(150, 19);
            this.lbl_sex.TabIndex = 12;
            this.lbl_sex.Text = "Sex";
            // 
            // cmb_sex
            // 
            this.cmb_sex.Location = new System.Drawing.Point(180, 240);
            this.cmb_sex.Name = "cmb_sex";
            this.cmb_sex.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cmb_sex.Properties.Appearance.Options.UseFont = true;
            this.cmb_sex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_sex.Size = new System.Drawing.Size(400, 28);
            this.cmb_sex.TabIndex = 13;
            // 
            // frm_add_retail_card_with_customer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 406);
            this.ControlBox = false;
            this.Name = "frm_add_retail_card_with_customer";
            this.Text = "New card";
            this.Load += new System.EventHandler(this.frm_add_retail_card_with_customer_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_add_retail_card_with_customer_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_barcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_last_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_first_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_middle_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_phone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_birth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_sex.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbl_barcode;
        private DevExpress.XtraEditors.TextEdit txt_barcode;
        private DevExpress.XtraEditors.LabelControl lbl_last_name;
        private DevExpress.XtraEditors.TextEdit txt_last_name;
        private DevExpress.XtraEditors.LabelControl lbl_first_name;
        private DevExpress.XtraEditors.TextEdit txt_first_name;
        private DevExpress.XtraEditors.LabelControl lbl_middle_name;
        private DevExpress.XtraEditors.TextEdit txt_middle_name;
        private DevExpress.XtraEditors.LabelControl lbl_phone;
        private DevExpress.XtraEditors.TextEdit txt_phone;
        private DevExpress.XtraEditors.LabelControl lbl_birth;
        private DevExpress.XtraEditors.DateEdit edit_birth;
        private DevExpress.XtraEditors.LabelControl lbl_sex;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_sex;
    }
}
