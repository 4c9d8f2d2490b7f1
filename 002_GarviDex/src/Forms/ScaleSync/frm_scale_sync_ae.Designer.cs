namespace GarviDex.Forms.ScaleSync
{
    partial class frm_scale_sync_ae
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

        private void InitializeComponent()
        {
            this.label_edit_name = new DevExpress.XtraEditors.LabelControl();
            this.edit_name = new DevExpress.XtraEditors.TextEdit();
            this.label_edit_path = new DevExpress.XtraEditors.LabelControl();
            this.edit_path = new DevExpress.XtraEditors.ButtonEdit();
            this.label_lookup_department = new DevExpress.XtraEditors.LabelControl();
            this.lookup_department = new DevExpress.XtraEditors.LookUpEdit();
            this.label_lookup_price_type = new DevExpress.XtraEditors.LabelControl();
            this.lookup_price_type = new DevExpress.XtraEditors.LookUpEdit();
            this.label_combo_unit_type = new DevExpress.XtraEditors.LabelControl();
            this.combo_unit_type = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_combo_order_type = new DevExpress.XtraEditors.LabelControl();
            this.combo_order_type = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_combo_order_direct = new DevExpress.XtraEditors.LabelControl();
            this.combo_order_direct = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_combo_scale_type = new DevExpress.XtraEditors.LabelControl();
            this.combo_scale_type = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_combo_codepage = new DevExpress.XtraEditors.LabelControl();
            this.combo_codepage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_edit_barcode_prefix = new DevExpress.XtraEditors.LabelControl();
            this.edit_barcode_prefix = new DevExpress.XtraEditors.TextEdit();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_edit_name
            // 
            this.label_edit_name.Location = new System.Drawing.Point(12, 18);
            this.label_edit_name.Name = "label_edit_name";
            this.label_edit_name.Size = new System.Drawing.Size(130, 13);
            this.label_edit_name.TabIndex = 0;
            this.label_edit_name.Text = "Название";
            // 
            // edit_name
            // 
            this.edit_name.Location = new System.Drawing.Point(150, 15);
            this.edit_name.Name = "edit_name";
            this.edit_name.Size = new System.Drawing.Size(260, 20);
            this.edit_name.TabIndex = 1;
            // 
            // label_edit_path
            // 
            this.label_edit_path.Location = new System.Drawing.Point(12, 48);
            this.label_edit_path.Name = "label_edit_path";
            this.label_edit_path.Size = new System.Drawing.Size(130, 13);
            this.label_edit_path.TabIndex = 2;
            this.label_edit_path.Text = "Папка";
            // 
            // edit_path
            // 
            this.edit_path.Location = new System.Drawing.Point(150, 45);
            this.edit_path.Name = "edit_path";
            this.edit_path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.edit_path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_path_ButtonClick);
            this.edit_path.Size = new System.Drawing.Size(260, 20);
            this.edit_path.TabIndex = 3;
            // 
            // label_lookup_department
            // 
            this.label_lookup_department.Location = new System.Drawing.Point(12, 78);
            this.label_lookup_department.Name = "label_lookup_department";
            this.label_lookup_department.Size = new System.Drawing.Size(130, 13);
            this.label_lookup_department.TabIndex = 4;
            this.label_lookup_department.Text = "Отдел";
            // 
            // lookup_department
            // 
            this.lookup_department.Location = new System.Drawing.Point(150, 75);
            this.lookup_department.Name = "lookup_department";
            this.lookup_department.Size = new System.Drawing.Size(260, 20);
            this.lookup_department.TabIndex = 5;
            // 
            // label_lookup_price_type
            // 
            this.label_lookup_price_type.Location = new System.Drawing.Point(12, 108);
            this.label_lookup_price_type.Name = "label_lookup_price_type";
            this.label_lookup_price_type.Size = new System.Drawing.Size(130, 13);
            this.label_lookup_price_type.TabIndex = 6;
            this.label_lookup_price_type.Text = "Тип цены";
            // 
            // lookup_price_type
            // 
            this.lookup_price_type.Location = new System.Drawing.Point(150, 105);
            this.lookup_price_type.Name = "lookup_price_type";
            this.lookup_price_type.Size = new System.Drawing.Size(260, 20);
            this.lookup_price_type.TabIndex = 7;
            // 
            // label_combo_unit_type
            // 
            this.label_combo_unit_type.Location = new System.Drawing.Point(12, 138);
            this.label_combo_unit_type.Name = "label_combo_unit_type";
            this.label_combo_unit_type.Size = new System.Drawing.Size(130, 13);
            this.label_combo_unit_type.TabIndex = 8;
            this.label_combo_unit_type.Text = "Единицы";
            // 
            // combo_unit_type
            // 
            this.combo_unit_type.Location = new System.Drawing.Point(150, 135);
            this.combo_unit_type.Name = "combo_unit_type";
            this.combo_unit_type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_unit_type.Size = new System.Drawing.Size(260, 20);
            this.combo_unit_type.TabIndex = 9;
            // 
            // label_combo_order_type
            // 
            this.label_combo_order_type.Location = new System.Drawing.Point(12, 168);
            this.label_combo_order_type.Name = "label_combo_order_type";
            this.label_combo_order_type.Size = new System.Drawing.Size(130, 13);
            this.label_combo_order_type.TabIndex = 10;
            this.label_combo_order_type.Text = "Сортировка";
            // 
            // combo_order_type
            // 
            this.combo_order_type.Location = new System.Drawing.Point(150, 165);
            this.combo_order_type.Name = "combo_order_type";
            this.combo_order_type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_order_type.Size = new System.Drawing.Size(260, 20);
            this.combo_order_type.TabIndex = 11;
            // 
            // label_combo_order_direct
            // 
            this.label_combo_order_direct.Location = new System.Drawing.Point(12, 198);
            this.label_combo_order_direct.Name = "label_combo_order_direct";
            this.label_combo_order_direct.Size = new System.Drawing.Size(130, 13);
            this.label_combo_order_direct.TabIndex = 12;
            this.label_combo_order_direct.Text = "Направление";
            // 
            // combo_order_direct
            // 
            this.combo_order_direct.Location = new System.Drawing.Point(150, 195);
            this.combo_order_direct.Name = "combo_order_direct";
            this.combo_order_direct.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_order_direct.Size = new System.Drawing.Size(260, 20);
            this.combo_order_direct.TabIndex = 13;
            // 
            // label_combo_scale_type
            // 
            this.label_combo_scale_type.Location = new System.Drawing.Point(12, 228);
            this.label_combo_scale_type.Name = "label_combo_scale_type";
            this.label_combo_scale_type.Size = new System.Drawing.Size(130, 13);
            this.label_combo_scale_type.TabIndex = 14;
            this.label_combo_scale_type.Text = "Тип весов";
            // 
            // combo_scale_type
            // 
            this.combo_scale_type.Location = new System.Drawing.Point(150, 225);
            this.combo_scale_type.Name = "combo_scale_type";
            this.combo_scale_type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_scale_type.Size = new System.Drawing.Size(260, 20);
            this.combo_scale_type.TabIndex = 15;
            // 
            // label_combo_codepage
            // 
            this.label_combo_codepage.Location = new System.Drawing.Point(12, 258);
            this.label_combo_codepage.Name = "label_combo_codepage";
            this.label_combo_codepage.Size = new System.Drawing.Size(130, 13);
            this.label_combo_codepage.TabIndex = 16;
            this.label_combo_codepage.Text = "Кодировка";
            // 
            // combo_codepage
            // 
            this.combo_codepage.Location = new System.Drawing.Point(150, 255);
            this.combo_codepage.Name = "combo_codepage";
            this.combo_codepage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_codepage.Size = new System.Drawing.Size(260, 20);
            this.combo_codepage.TabIndex = 17;
            // 
            // label_edit_barcode_prefix
            // 
            this.label_edit_barcode_prefix.Location = new System.Drawing.Point(12, 288);
            this.label_edit_barcode_prefix.Name = "label_edit_barcode_prefix";
            this.label_edit_barcode_prefix.Size = new System.Drawing.Size(130, 13);
            this.label_edit_barcode_prefix.TabIndex = 18;
            this.label_edit_barcode_prefix.Text = "Префикс штрихкода";
            // 
            // edit_barcode_prefix
            // 
            this.edit_barcode_prefix.Location = new System.Drawing.Point(150, 285);
            this.edit_barcode_prefix.Name = "edit_barcode_prefix";
            this.edit_barcode_prefix.Size = new System.Drawing.Size(260, 20);
            this.edit_barcode_prefix.TabIndex = 19;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(224, 325);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(90, 28);
            this.btn_save.TabIndex = 20;
            this.btn_save.Text = "Сохранить";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(320, 325);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(90, 28);
            this.btn_cancel.TabIndex = 21;
            this.btn_cancel.Text = "Отмена";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // frm_scale_sync_ae
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 365);
            this.Controls.Add(this.label_edit_name);
            this.Controls.Add(this.edit_name);
            this.Controls.Add(this.label_edit_path);
            this.Controls.Add(this.edit_path);
            this.Controls.Add(this.label_lookup_department);
            this.Controls.Add(this.lookup_department);
            this.Controls.Add(this.label_lookup_price_type);
            this.Controls.Add(this.lookup_price_type);
            this.Controls.Add(this.label_combo_unit_type);
            this.Controls.Add(this.combo_unit_type);
            this.Controls.Add(this.label_combo_order_type);
            this.Controls.Add(this.combo_order_type);
            this.Controls.Add(this.label_combo_order_direct);
            this.Controls.Add(this.combo_order_direct);
            this.Controls.Add(this.label_combo_scale_type);
            this.Controls.Add(this.combo_scale_type);
            this.Controls.Add(this.label_combo_codepage);
            this.Controls.Add(this.combo_codepage);
            this.Controls.Add(this.label_edit_barcode_prefix);
            this.Controls.Add(this.edit_barcode_prefix);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_scale_sync_ae";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройка весов";
            this.Load += new System.EventHandler(this.frm_scale_sync_ae_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl label_edit_name;
        private DevExpress.XtraEditors.TextEdit edit_name;
        private DevExpress.XtraEditors.LabelControl label_edit_path;
        private DevExpress.XtraEditors.ButtonEdit edit_path;
        private DevExpress.XtraEditors.LabelControl label_lookup_department;
        private DevExpress.XtraEditors.LookUpEdit lookup_department;
        private DevExpress.XtraEditors.LabelControl label_lookup_price_type;
        private DevExpress.XtraEditors.LookUpEdit lookup_price_type;
        private DevExpress.XtraEditors.LabelControl label_combo_unit_type;
        private DevExpress.XtraEditors.ComboBoxEdit combo_unit_type;
        private DevExpress.XtraEditors.LabelControl label_combo_order_type;
        private DevExpress.XtraEditors.ComboBoxEdit combo_order_type;
        private DevExpress.XtraEditors.LabelControl label_combo_order_direct;
        private DevExpress.XtraEditors.ComboBoxEdit combo_order_direct;
        private DevExpress.XtraEditors.LabelControl label_combo_scale_type;
        private DevExpress.XtraEditors.ComboBoxEdit combo_scale_type;
        private DevExpress.XtraEditors.LabelControl label_combo_codepage;
        private DevExpress.XtraEditors.ComboBoxEdit combo_codepage;
        private DevExpress.XtraEditors.LabelControl label_edit_barcode_prefix;
        private DevExpress.XtraEditors.TextEdit edit_barcode_prefix;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private DevExpress.XtraEditors.SimpleButton btn_cancel;
    }
}
