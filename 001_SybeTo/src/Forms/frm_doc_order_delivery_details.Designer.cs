namespace SybeTo.Forms
{
    partial class frm_doc_order_delivery_details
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_doc_order_delivery_details));
            System.Drawing.FontFamily fontFamily = DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily;
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_description_value = new DevExpress.XtraEditors.LabelControl();
            this.lbl_courier_value = new DevExpress.XtraEditors.LabelControl();
            this.lbl_delivery_type_value = new DevExpress.XtraEditors.LabelControl();
            this.lbl_description = new DevExpress.XtraEditors.LabelControl();
            this.lbl_address_value = new DevExpress.XtraEditors.LabelControl();
            this.lbl_phone_value = new DevExpress.XtraEditors.LabelControl();
            this.lbl_customer_value = new DevExpress.XtraEditors.LabelControl();
            this.lbl_status_value = new DevExpress.XtraEditors.LabelControl();
            this.lbl_doc_rego_id_value = new DevExpress.XtraEditors.LabelControl();
            this.lbl_from_name = new DevExpress.XtraEditors.LabelControl();
            this.lbl_date_2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_address = new DevExpress.XtraEditors.LabelControl();
            this.lbl_courier = new DevExpress.XtraEditors.LabelControl();
            this.lbl_delivery_type = new DevExpress.XtraEditors.LabelControl();
            this.lbl_doc_welvobex_id = new DevExpress.XtraEditors.LabelControl();
            this.lbl_phone = new DevExpress.XtraEditors.LabelControl();
            this.lbl_customer = new DevExpress.XtraEditors.LabelControl();
            this.lbl_status = new DevExpress.XtraEditors.LabelControl();
            this.lbl_from = new DevExpress.XtraEditors.LabelControl();
            this.lbl_id = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Appearance.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.Appearance.Font = new System.Drawing.Font(fontFamily, 18F, System.Drawing.FontStyle.Bold);
            this.btn_ok.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Appearance.Options.UseBackColor = true;
            this.btn_ok.Appearance.Options.UseFont = true;
            this.btn_ok.Appearance.Options.UseForeColor = true;
            this.btn_ok.AppearanceDisabled.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.AppearanceDisabled.Options.UseBackColor = true;
            this.btn_ok.AppearanceHovered.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.AppearanceHovered.Options.UseBackColor = true;
            this.btn_ok.AppearancePressed.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.AppearancePressed.Options.UseBackColor = true;
            this.btn_ok.Location = new System.Drawing.Point(470, 10);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font(fontFamily, 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(778, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(6, 596);
            this.panel_bottom.Size = new System.Drawing.Size(788, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font(fontFamily, 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(634, 10);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.panelControl1);
            this.panel_content.Controls.Add(this.tableLayoutPanel1);
            this.panel_content.Location = new System.Drawing.Point(6, 56);
            this.panel_content.Size = new System.Drawing.Size(788, 540);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "image00");
            this.imageList1.Images.SetKeyName(1, "image01");
            this.imageList1.Images.SetKeyName(2, "image02");
            this.imageList1.Images.SetKeyName(3, "image03");
            this.imageList1.Images.SetKeyName(4, "image04");
            this.imageList1.Images.SetKeyName(5, "image05");
            this.imageList1.Images.SetKeyName(6, "image06");
            this.imageList1.Images.SetKeyName(7, "image07");
            this.imageList1.Images.SetKeyName(8, "image08");
            this.imageList1.Images.SetKeyName(9, "image09");
            this.imageList1.Images.SetKeyName(10, "image10");
            this.imageList1.Images.SetKeyName(11, "image11");
            this.imageList1.Images.SetKeyName(12, "image12");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_description_value, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.lbl_courier_value, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lbl_delivery_type_value, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbl_description, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.lbl_address_value, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.lbl_phone_value, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_customer_value, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_status_value, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_doc_rego_id_value, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_from_name, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_date_2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_address, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.lbl_courier, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lbl_delivery_type, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbl_doc_welvobex_id, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_phone, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_customer, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_status, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_from, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_id, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 12;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(768, 530);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lbl_description_value
            // 
            this.lbl_description_value.Appearance.Font = new System.Drawing.Font(fontFamily, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_description_value.Appearance.Options.UseFont = true;
            this.lbl_description_value.Appearance.Options.UseTextOptions = true;
            this.lbl_description_value.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lbl_description_value.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbl_description_value.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_description_value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_description_value.Location = new System.Drawing.Point(3, 313);
            this.lbl_description_value.Name = "lbl_description_value";
            this.lbl_description_value.Size = new System.Drawing.Size(378, 214);
            this.lbl_description_value.TabIndex = 11;
            this.lbl_description_value.Text = "lbl_description_value";
            // 
            // lbl_courier_value
            // 
            this.lbl_courier_value.Appearance.Font = new System.Drawing.Font(fontFamily, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_courier_value.Appearance.Options.UseFont = true;
            this.lbl_courier_value.Location = new System.Drawing.Point(3, 262);
            this.lbl_courier_value.Name = "lbl_courier_value";
            this.lbl_courier_value.Size = new System.Drawing.Size(74, 25);
            this.lbl_courier_value.TabIndex = 9;
            this.lbl_courier_value.Text = "lbl_courier_value";
            // 
            // lbl_delivery_type_value
            // 
            this.lbl_delivery_type_value.Appearance.Font = new System.Drawing.Font(fontFamily, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_delivery_type_value.Appearance.Options.UseFont = true;
            this.lbl_delivery_type_value.Location = new System.Drawing.Point(3, 204);
            this.lbl_delivery_type_value.Name = "lbl_delivery_type_value";
            this.lbl_delivery_type_value.Size = new System.Drawing.Size(106, 25);
            this.lbl_delivery_type_value.TabIndex = 7;
            this.lbl_delivery_type_value.Text = "lbl_delivery_type_value";
            // 
            // lbl_description
            // 
            this.lbl_description.Appearance.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_description.Appearance.Options.UseFont = true;
            this.lbl_description.Location = new System.Drawing.Point(3, 293);
            this.lbl_description.Name = "lbl_description";
            this.lbl_description.Size = new System.Drawing.Size(116, 21);
            this.lbl_description.TabIndex = 10;
            this.lbl_description.Text = "lbl_description";
            // 
            // lbl_address_value
            // 
            this.lbl_address_value.Appearance.Font = new System.Drawing.Font(fontFamily, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_address_value.Appearance.Options.UseFont = true;
            this.lbl_address_value.Appearance.Options.UseTextOptions = true;
            this.lbl_address_value.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lbl_address_value.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbl_address_value.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_address_value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_address_value.Location = new System.Drawing.Point(387, 313);
            this.lbl_address_value.Name = "lbl_address_value";
            this.lbl_address_value.Size = new System.Drawing.Size(378, 214);
            this.lbl_address_value.TabIndex = 19;
            this.lbl_address_value.Text = "lbl_address_value";
            // 
            // lbl_phone_value
            // 
            this.lbl_phone_value.Appearance.Font = new System.Drawing.Font(fontFamily, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_phone_value.Appearance.Options.UseFont = true;
            this.lbl_phone_value.Location = new System.Drawing.Point(387, 146);
            this.lbl_phone_value.Name = "lbl_phone_value";
            this.lbl_phone_value.Size = new System.Drawing.Size(161, 25);
            this.lbl_phone_value.TabIndex = 17;
            this.lbl_phone_value.Text = "lbl_phone_value";
            // 
            // lbl_customer_value
            // 
            this.lbl_customer_value.Appearance.Font = new System.Drawing.Font(fontFamily, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_customer_value.Appearance.Options.UseFont = true;
            this.lbl_customer_value.Location = new System.Drawing.Point(387, 88);
            this.lbl_customer_value.Name = "lbl_customer_value";
            this.lbl_customer_value.Size = new System.Drawing.Size(86, 25);
            this.lbl_customer_value.TabIndex = 15;
            this.lbl_customer_value.Text = "lbl_customer_value";
            // 
            // lbl_status_value
            // 
            this.lbl_status_value.Appearance.Font = new System.Drawing.Font(fontFamily, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_status_value.Appearance.Options.UseFont = true;
            this.lbl_status_value.Location = new System.Drawing.Point(387, 30);
            this.lbl_status_value.Name = "lbl_status_value";
            this.lbl_status_value.Size = new System.Drawing.Size(108, 25);
            this.lbl_status_value.TabIndex = 13;
            this.lbl_status_value.Text = "lbl_status_value";
            // 
            // lbl_doc_rego_id_value
            // 
            this.lbl_doc_rego_id_value.Appearance.Font = new System.Drawing.Font(fontFamily, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_doc_rego_id_value.Appearance.Options.UseFont = true;
            this.lbl_doc_rego_id_value.Location = new System.Drawing.Point(3, 146);
            this.lbl_doc_rego_id_value.Name = "lbl_doc_rego_id_value";
            this.lbl_doc_rego_id_value.Size = new System.Drawing.Size(169, 25);
            this.lbl_doc_rego_id_value.TabIndex = 5;
            this.lbl_doc_rego_id_value.Text = "lbl_doc_rego_id_value";
            // 
            // lbl_from_name
            // 
            this.lbl_from_name.Appearance.Font = new System.Drawing.Font(fontFamily, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_from_name.Appearance.Options.UseFont = true;
            this.lbl_from_name.Location = new System.Drawing.Point(3, 88);
            this.lbl_from_name.Name = "lbl_from_name";
            this.lbl_from_name.Size = new System.Drawing.Size(117, 25);
            this.lbl_from_name.TabIndex = 3;
            this.lbl_from_name.Text = "lbl_from_name";
            // 
            // lbl_date_2
            // 
            this.lbl_date_2.Appearance.Font = new System.Drawing.Font(fontFamily, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_date_2.Appearance.Options.UseFont = true;
            this.lbl_date_2.Location = new System.Drawing.Point(3, 30);
            this.lbl_date_2.Name = "lbl_date_2";
            this.lbl_date_2.Size = new System.Drawing.Size(169, 25);
            this.lbl_date_2.TabIndex = 1;
            this.lbl_date_2.Text = "lbl_date_2";
            // 
            // lbl_address
            // 
            this.lbl_address.Appearance.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_address.Appearance.Options.UseFont = true;
            this.lbl_address.Location = new System.Drawing.Point(387, 293);
            this.lbl_address.Name = "lbl_address";
            this.lbl_address.Size = new System.Drawing.Size(59, 21);
            this.lbl_address.TabIndex = 18;
            this.lbl_address.Text = "lbl_address";
            // 
            // lbl_courier
            // 
            this.lbl_courier.Appearance.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_courier.Appearance.Options.UseFont = true;
            this.lbl_courier.Location = new System.Drawing.Point(3, 235);
            this.lbl_courier.Name = "lbl_courier";
            this.lbl_courier.Size = new System.Drawing.Size(68, 21);
            this.lbl_courier.TabIndex = 8;
            this.lbl_courier.Text = "lbl_courier";
            // 
            // lbl_delivery_type
            // 
            this.lbl_delivery_type.Appearance.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_delivery_type.Appearance.Options.UseFont = true;
            this.lbl_delivery_type.Location = new System.Drawing.Point(3, 177);
            this.lbl_delivery_type.Name = "lbl_delivery_type";
            this.lbl_delivery_type.Size = new System.Drawing.Size(145, 21);
            this.lbl_delivery_type.TabIndex = 6;
            this.lbl_delivery_type.Text = "lbl_delivery_type";
            // 
            // lbl_doc_welvobex_id
            // 
            this.lbl_doc_welvobex_id.Appearance.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_doc_welvobex_id.Appearance.Options.UseFont = true;
            this.lbl_doc_welvobex_id.Location = new System.Drawing.Point(3, 119);
            this.lbl_doc_welvobex_id.Name = "lbl_doc_welvobex_id";
            this.lbl_doc_welvobex_id.Size = new System.Drawing.Size(191, 21);
            this.lbl_doc_welvobex_id.TabIndex = 4;
            this.lbl_doc_welvobex_id.Text = "lbl_doc_welvobex_id";
            // 
            // lbl_phone
            // 
            this.lbl_phone.Appearance.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_phone.Appearance.Options.UseFont = true;
            this.lbl_phone.Location = new System.Drawing.Point(387, 119);
            this.lbl_phone.Name = "lbl_phone";
            this.lbl_phone.Size = new System.Drawing.Size(85, 21);
            this.lbl_phone.TabIndex = 16;
            this.lbl_phone.Text = "lbl_phone";
            // 
            // lbl_customer
            // 
            this.lbl_customer.Appearance.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_customer.Appearance.Options.UseFont = true;
            this.lbl_customer.Location = new System.Drawing.Point(387, 61);
            this.lbl_customer.Name = "lbl_customer";
            this.lbl_customer.Size = new System.Drawing.Size(109, 21);
            this.lbl_customer.TabIndex = 14;
            this.lbl_customer.Text = "lbl_customer";
            // 
            // lbl_status
            // 
            this.lbl_status.Appearance.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_status.Appearance.Options.UseFont = true;
            this.lbl_status.Location = new System.Drawing.Point(387, 3);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(156, 21);
            this.lbl_status.TabIndex = 12;
            this.lbl_status.Text = "lbl_status";
            // 
            // lbl_from
            // 
            this.lbl_from.Appearance.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_from.Appearance.Options.UseFont = true;
            this.lbl_from.Location = new System.Drawing.Point(3, 61);
            this.lbl_from.Name = "lbl_from";
            this.lbl_from.Size = new System.Drawing.Size(144, 21);
            this.lbl_from.TabIndex = 2;
            this.lbl_from.Text = "lbl_from";
            // 
            // lbl_id
            // 
            this.lbl_id.Appearance.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_id.Appearance.Options.UseFont = true;
            this.lbl_id.Location = new System.Drawing.Point(3, 3);
            this.lbl_id.Name = "lbl_id";
            this.lbl_id.Size = new System.Drawing.Size(193, 21);
            this.lbl_id.TabIndex = 0;
            this.lbl_id.Text = "lbl_id";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(10, 481);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(768, 59);
            this.panelControl1.TabIndex = 2;
            // 
            // simpleButton1
            // 
            this.simpleButton1.AllowFocus = false;
            this.simpleButton1.Appearance.Font = new System.Drawing.Font(fontFamily, 18F, System.Drawing.FontStyle.Bold);
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.simpleButton1.ImageOptions.ImageIndex = 8;
            this.simpleButton1.Location = new System.Drawing.Point(3, 9);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton1.Size = new System.Drawing.Size(255, 44);
            this.simpleButton1.TabIndex = 0;
            this.simpleButton1.Text = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.SimpleButton1_Click);
            // 
            // frm_doc_order_delivery_details
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 670);
            this.ControlBox = false;
            this.IconOptions.ShowIcon = false;
            this.MinimumSize = new System.Drawing.Size(0, 670);
            this.Name = "frm_doc_order_delivery_details";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Text = "frm_doc_order_delivery_details";
            this.Load += new System.EventHandler(this.frm_doc_order_delivery_details_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lbl_address;
        private DevExpress.XtraEditors.LabelControl lbl_courier;
        private DevExpress.XtraEditors.LabelControl lbl_delivery_type;
        private DevExpress.XtraEditors.LabelControl lbl_doc_welvobex_id;
        private DevExpress.XtraEditors.LabelControl lbl_phone;
        private DevExpress.XtraEditors.LabelControl lbl_customer;
        private DevExpress.XtraEditors.LabelControl lbl_status;
        private DevExpress.XtraEditors.LabelControl lbl_description;
        private DevExpress.XtraEditors.LabelControl lbl_from;
        private DevExpress.XtraEditors.LabelControl lbl_id;
        private DevExpress.XtraEditors.LabelControl lbl_date_2;
        private DevExpress.XtraEditors.LabelControl lbl_from_name;
        private DevExpress.XtraEditors.LabelControl lbl_doc_rego_id_value;
        private DevExpress.XtraEditors.LabelControl lbl_status_value;
        private DevExpress.XtraEditors.LabelControl lbl_customer_value;
        private DevExpress.XtraEditors.LabelControl lbl_phone_value;
        private DevExpress.XtraEditors.LabelControl lbl_address_value;
        private DevExpress.XtraEditors.LabelControl lbl_courier_value;
        private DevExpress.XtraEditors.LabelControl lbl_delivery_type_value;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl lbl_description_value;
    }
}
