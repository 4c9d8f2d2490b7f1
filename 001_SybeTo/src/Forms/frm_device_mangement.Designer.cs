namespace SybeTo.Forms
{
    /// <summary>
    /// The designer of the device settings form, with the controls its partials use. Fields carry the
    /// readable names of frm_device_mangement.PrepareAndValidate.cs; controls frm_device_mangement.cs declares itself
    /// (xtraTabControl1/2, cbx_port, cbxLedDisplayCOM, lkpPaymentType1-3, lkpScaleModel, components) are
    /// created here under those names; the other names of each control (.Language, .SaveAndDeviceChecks, .VcrInfo) forward to it in
    /// frm_device_mangement.Names.cs. The other generic fields declared in frm_device_mangement.cs are
    /// used by no code and are not created. Dispose is in frm_device_mangement.SaveAndDeviceChecks.cs.
    /// </summary>
    partial class frm_device_mangement
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtp_device_list = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtp_printer = new DevExpress.XtraTab.XtraTabPage();
            this.xtp_customer_display = new DevExpress.XtraTab.XtraTabPage();
            this.xtp_scale = new DevExpress.XtraTab.XtraTabPage();
            this.xtp_vcr = new DevExpress.XtraTab.XtraTabPage();
            this.xtp_second_display = new DevExpress.XtraTab.XtraTabPage();
            this.xtp_arcus2 = new DevExpress.XtraTab.XtraTabPage();
            this.rch_printer = new DevExpress.XtraEditors.CheckEdit();
            this.lb_printer = new DevExpress.XtraEditors.LabelControl();
            this.cb_printer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_printer_sale_cheque_path = new DevExpress.XtraEditors.LabelControl();
            this.txt_sale_cheque_path = new DevExpress.XtraEditors.ButtonEdit();
            this.lb_cash_movement_cheque_path = new DevExpress.XtraEditors.LabelControl();
            this.txt_cash_movement_cheque_path = new DevExpress.XtraEditors.ButtonEdit();
            this.lb_printer_open_session_cheque_path = new DevExpress.XtraEditors.LabelControl();
            this.txt_open_session_cheque_path = new DevExpress.XtraEditors.ButtonEdit();
            this.lb_printer_close_session_cheque_path = new DevExpress.XtraEditors.LabelControl();
            this.txt_close_session_cheque_path = new DevExpress.XtraEditors.ButtonEdit();
            this.lb_printer_delivery_cheque_path = new DevExpress.XtraEditors.LabelControl();
            this.txt_delivery_cheque_path = new DevExpress.XtraEditors.ButtonEdit();
            this.rch_customer_display = new DevExpress.XtraEditors.CheckEdit();
            this.lb_customer_display_port_name = new DevExpress.XtraEditors.LabelControl();
            this.cbxLedDisplayCOM = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_customer_display_port_baud_rate = new DevExpress.XtraEditors.LabelControl();
            this.spi_customer_display_port_baud_rate = new DevExpress.XtraEditors.SpinEdit();
            this.lb_customer_display_port_letter_length = new DevExpress.XtraEditors.LabelControl();
            this.spi_customer_display_port_letter_length = new DevExpress.XtraEditors.SpinEdit();
            this.lb_customer_display_port_encoding = new DevExpress.XtraEditors.LabelControl();
            this.spi_customer_display_port_encoding = new DevExpress.XtraEditors.SpinEdit();
            this.lb_customer_display_port_prefix = new DevExpress.XtraEditors.LabelControl();
            this.txt_customer_display_port_prefix = new DevExpress.XtraEditors.TextEdit();
            this.lb_customer_display_port_suffix = new DevExpress.XtraEditors.LabelControl();
            this.txt_customer_display_port_suffix = new DevExpress.XtraEditors.TextEdit();
            this.lb_customer_display_port_wrap = new DevExpress.XtraEditors.LabelControl();
            this.txt_customer_display_port_wrap = new DevExpress.XtraEditors.TextEdit();
            this.lb_customer_display_port_mask = new DevExpress.XtraEditors.LabelControl();
            this.txt_customer_display_port_mask = new DevExpress.XtraEditors.TextEdit();
            this.lb_customer_display_port_welcome_string = new DevExpress.XtraEditors.LabelControl();
            this.txt_customer_display_port_welcome_string_1 = new DevExpress.XtraEditors.TextEdit();
            this.txt_customer_display_port_welcome_string_2 = new DevExpress.XtraEditors.TextEdit();
            this.lb_customer_display_port_sale_string = new DevExpress.XtraEditors.LabelControl();
            this.txt_customer_display_port_sale_string_1 = new DevExpress.XtraEditors.TextEdit();
            this.txt_customer_display_port_sale_string_2 = new DevExpress.XtraEditors.TextEdit();
            this.lb_customer_display_port_payment_string = new DevExpress.XtraEditors.LabelControl();
            this.txt_customer_display_port_payment_string_1 = new DevExpress.XtraEditors.TextEdit();
            this.txt_customer_display_port_payment_string_2 = new DevExpress.XtraEditors.TextEdit();
            this.lb_customer_display_test = new DevExpress.XtraEditors.LabelControl();
            this.txt_customer_display_test = new DevExpress.XtraEditors.TextEdit();
            this.btnTestCustomerDisplay = new DevExpress.XtraEditors.SimpleButton();
            this.rch_scale = new DevExpress.XtraEditors.CheckEdit();
            this.lb_scale_port = new DevExpress.XtraEditors.LabelControl();
            this.cbx_port = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_scale_baud_rate = new DevExpress.XtraEditors.LabelControl();
            this.cb_scale_baud_rate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_scale_password = new DevExpress.XtraEditors.LabelControl();
            this.txt_scale_password = new DevExpress.XtraEditors.TextEdit();
            this.lb_scale_model = new DevExpress.XtraEditors.LabelControl();
            this.lkpScaleModel = new DevExpress.XtraEditors.LookUpEdit();
            this.lb_scale_weight = new DevExpress.XtraEditors.LabelControl();
            this.txt_scale_weight = new DevExpress.XtraEditors.TextEdit();
            this.btnScaleGetWeight = new DevExpress.XtraEditors.SimpleButton();
            this.btnScaleSetZero = new DevExpress.XtraEditors.SimpleButton();
            this.btnScaleSetTare = new DevExpress.XtraEditors.SimpleButton();
            this.rch_vcr = new DevExpress.XtraEditors.CheckEdit();
            this.rch_session_open_close_z_report = new DevExpress.XtraEditors.CheckEdit();
            this.lb_vcr_endpoint = new DevExpress.XtraEditors.LabelControl();
            this.txt_vcr_endpoint = new DevExpress.XtraEditors.TextEdit();
            this.lb_vcr_login = new DevExpress.XtraEditors.LabelControl();
            this.txt_vcr_login = new DevExpress.XtraEditors.TextEdit();
            this.lb_vcr_password = new DevExpress.XtraEditors.LabelControl();
            this.txt_vcr_password = new DevExpress.XtraEditors.TextEdit();
            this.lb_vcr_test = new DevExpress.XtraEditors.LabelControl();
            this.cb_vcr_test = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_vcr_path = new DevExpress.XtraEditors.LabelControl();
            this.txt_vcr_path = new DevExpress.XtraEditors.ButtonEdit();
            this.rch_vcr_acquiring_ingenico = new DevExpress.XtraEditors.CheckEdit();
            this.lb_vck_acquiring_ingenico = new DevExpress.XtraEditors.LabelControl();
            this.lkpPaymentType2 = new DevExpress.XtraEditors.LookUpEdit();
            this.rch_vcr_acquiring_pax = new DevExpress.XtraEditors.CheckEdit();
            this.lb_vck_acquiring_pax = new DevExpress.XtraEditors.LabelControl();
            this.lkpPaymentType3 = new DevExpress.XtraEditors.LookUpEdit();
            this.BTN_TEST = new DevExpress.XtraEditors.SimpleButton();
            this.TXT_ERROR = new DevExpress.XtraEditors.MemoEdit();
            this.rch_second_display = new DevExpress.XtraEditors.CheckEdit();
            this.lb_second_display_port = new DevExpress.XtraEditors.LabelControl();
            this.cb_second_display_port = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_second_display_adv_width = new DevExpress.XtraEditors.LabelControl();
            this.spi_second_display_adv_width = new DevExpress.XtraEditors.SpinEdit();
            this.lb_second_display_adv_file_path = new DevExpress.XtraEditors.LabelControl();
            this.txt_second_display_adv_file_path = new DevExpress.XtraEditors.ButtonEdit();
            this.rch_arcus2 = new DevExpress.XtraEditors.CheckEdit();
            this.lb_arcus2_dll_path = new DevExpress.XtraEditors.LabelControl();
            this.txt_arcus2_dll_path = new DevExpress.XtraEditors.ButtonEdit();
            this.lb_arcus2_payment_type_id = new DevExpress.XtraEditors.LabelControl();
            this.lkpPaymentType1 = new DevExpress.XtraEditors.LookUpEdit();
            this.btnArcus2Ping = new DevExpress.XtraEditors.SimpleButton();
            this.btnArcus2Menu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_bottom = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtp_device_list.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtp_printer.SuspendLayout();
            this.xtp_customer_display.SuspendLayout();
            this.xtp_scale.SuspendLayout();
            this.xtp_vcr.SuspendLayout();
            this.xtp_second_display.SuspendLayout();
            this.xtp_arcus2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rch_printer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_printer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_sale_cheque_path.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_cash_movement_cheque_path.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_open_session_cheque_path.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_close_session_cheque_path.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_delivery_cheque_path.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_customer_display.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLedDisplayCOM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spi_customer_display_port_baud_rate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spi_customer_display_port_letter_length.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spi_customer_display_port_encoding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_prefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_suffix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_wrap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_mask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_welcome_string_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_welcome_string_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_sale_string_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_sale_string_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_payment_string_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_payment_string_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_test.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_scale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_scale_baud_rate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_scale_password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpScaleModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_scale_weight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_vcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_session_open_close_z_report.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_vcr_endpoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_vcr_login.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_vcr_password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vcr_test.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_vcr_path.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_vcr_acquiring_ingenico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPaymentType2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_vcr_acquiring_pax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPaymentType3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TXT_ERROR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_second_display.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_second_display_port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spi_second_display_adv_width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_second_display_adv_file_path.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_arcus2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_arcus2_dll_path.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPaymentType1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtp_device_list;
            this.xtraTabControl1.Size = new System.Drawing.Size(700, 520);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtp_device_list});
            // 
            // xtp_device_list
            // 
            this.xtp_device_list.Controls.Add(this.xtraTabControl2);
            this.xtp_device_list.Name = "xtp_device_list";
            this.xtp_device_list.Size = new System.Drawing.Size(694, 492);
            this.xtp_device_list.Text = "Devices";
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtp_printer;
            this.xtraTabControl2.Size = new System.Drawing.Size(694, 492);
            this.xtraTabControl2.TabIndex = 0;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtp_printer,
            this.xtp_customer_display,
            this.xtp_scale,
            this.xtp_vcr,
            this.xtp_second_display,
            this.xtp_arcus2});
            // 
            // xtp_printer
            // 
            this.xtp_printer.Controls.Add(this.rch_printer);
            this.xtp_printer.Controls.Add(this.lb_printer);
            this.xtp_printer.Controls.Add(this.cb_printer);
            this.xtp_printer.Controls.Add(this.lb_printer_sale_cheque_path);
            this.xtp_printer.Controls.Add(this.txt_sale_cheque_path);
            this.xtp_printer.Controls.Add(this.lb_cash_movement_cheque_path);
            this.xtp_printer.Controls.Add(this.txt_cash_movement_cheque_path);
            this.xtp_printer.Controls.Add(this.lb_printer_open_session_cheque_path);
            this.xtp_printer.Controls.Add(this.txt_open_session_cheque_path);
            this.xtp_printer.Controls.Add(this.lb_printer_close_session_cheque_path);
            this.xtp_printer.Controls.Add(this.txt_close_session_cheque_path);
            this.xtp_printer.Controls.Add(this.lb_printer_delivery_cheque_path);
            this.xtp_printer.Controls.Add(this.txt_delivery_cheque_path);
            this.xtp_printer.Name = "xtp_printer";
            this.xtp_printer.Size = new System.Drawing.Size(688, 464);
            this.xtp_printer.Text = "Printer";
            // 
            // xtp_customer_display
            // 
            this.xtp_customer_display.Controls.Add(this.rch_customer_display);
            this.xtp_customer_display.Controls.Add(this.lb_customer_display_port_name);
            this.xtp_customer_display.Controls.Add(this.cbxLedDisplayCOM);
            this.xtp_customer_display.Controls.Add(this.lb_customer_display_port_baud_rate);
            this.xtp_customer_display.Controls.Add(this.spi_customer_display_port_baud_rate);
            this.xtp_customer_display.Controls.Add(this.lb_customer_display_port_letter_length);
            this.xtp_customer_display.Controls.Add(this.spi_customer_display_port_letter_length);
            this.xtp_customer_display.Controls.Add(this.lb_customer_display_port_encoding);
            this.xtp_customer_display.Controls.Add(this.spi_customer_display_port_encoding);
            this.xtp_customer_display.Controls.Add(this.lb_customer_display_port_prefix);
            this.xtp_customer_display.Controls.Add(this.txt_customer_display_port_prefix);
            this.xtp_customer_display.Controls.Add(this.lb_customer_display_port_suffix);
            this.xtp_customer_display.Controls.Add(this.txt_customer_display_port_suffix);
            this.xtp_customer_display.Controls.Add(this.lb_customer_display_port_wrap);
            this.xtp_customer_display.Controls.Add(this.txt_customer_display_port_wrap);
            this.xtp_customer_display.Controls.Add(this.lb_customer_display_port_mask);
            this.xtp_customer_display.Controls.Add(this.txt_customer_display_port_mask);
            this.xtp_customer_display.Controls.Add(this.lb_customer_display_port_welcome_string);
            this.xtp_customer_display.Controls.Add(this.txt_customer_display_port_welcome_string_1);
            this.xtp_customer_display.Controls.Add(this.txt_customer_display_port_welcome_string_2);
            this.xtp_customer_display.Controls.Add(this.lb_customer_display_port_sale_string);
            this.xtp_customer_display.Controls.Add(this.txt_customer_display_port_sale_string_1);
            this.xtp_customer_display.Controls.Add(this.txt_customer_display_port_sale_string_2);
            this.xtp_customer_display.Controls.Add(this.lb_customer_display_port_payment_string);
            this.xtp_customer_display.Controls.Add(this.txt_customer_display_port_payment_string_1);
            this.xtp_customer_display.Controls.Add(this.txt_customer_display_port_payment_string_2);
            this.xtp_customer_display.Controls.Add(this.lb_customer_display_test);
            this.xtp_customer_display.Controls.Add(this.txt_customer_display_test);
            this.xtp_customer_display.Controls.Add(this.btnTestCustomerDisplay);
            this.xtp_customer_display.Name = "xtp_customer_display";
            this.xtp_customer_display.Size = new System.Drawing.Size(688, 464);
            this.xtp_customer_display.Text = "Customer display";
            // 
            // xtp_scale
            // 
            this.xtp_scale.Controls.Add(this.rch_scale);
            this.xtp_scale.Controls.Add(this.lb_scale_port);
            this.xtp_scale.Controls.Add(this.cbx_port);
            this.xtp_scale.Controls.Add(this.lb_scale_baud_rate);
            this.xtp_scale.Controls.Add(this.cb_scale_baud_rate);
            this.xtp_scale.Controls.Add(this.lb_scale_password);
            this.xtp_scale.Controls.Add(this.txt_scale_password);
            this.xtp_scale.Controls.Add(this.lb_scale_model);
            this.xtp_scale.Controls.Add(this.lkpScaleModel);
            this.xtp_scale.Controls.Add(this.lb_scale_weight);
            this.xtp_scale.Controls.Add(this.txt_scale_weight);
            this.xtp_scale.Controls.Add(this.btnScaleGetWeight);
            this.xtp_scale.Controls.Add(this.btnScaleSetZero);
            this.xtp_scale.Controls.Add(this.btnScaleSetTare);
            this.xtp_scale.Name = "xtp_scale";
            this.xtp_scale.Size = new System.Drawing.Size(688, 464);
            this.xtp_scale.Text = "Scale";
            // 
            // xtp_vcr
            // 
            this.xtp_vcr.Controls.Add(this.rch_vcr);
            this.xtp_vcr.Controls.Add(this.rch_session_open_close_z_report);
            this.xtp_vcr.Controls.Add(this.lb_vcr_endpoint);
            this.xtp_vcr.Controls.Add(this.txt_vcr_endpoint);
            this.xtp_vcr.Controls.Add(this.lb_vcr_login);
            this.xtp_vcr.Controls.Add(this.txt_vcr_login);
            this.xtp_vcr.Controls.Add(this.lb_vcr_password);
            this.xtp_vcr.Controls.Add(this.txt_vcr_password);
            this.xtp_vcr.Controls.Add(this.lb_vcr_test);
            this.xtp_vcr.Controls.Add(this.cb_vcr_test);
            this.xtp_vcr.Controls.Add(this.lb_vcr_path);
            this.xtp_vcr.Controls.Add(this.txt_vcr_path);
            this.xtp_vcr.Controls.Add(this.rch_vcr_acquiring_ingenico);
            this.xtp_vcr.Controls.Add(this.lb_vck_acquiring_ingenico);
            this.xtp_vcr.Controls.Add(this.lkpPaymentType2);
            this.xtp_vcr.Controls.Add(this.rch_vcr_acquiring_pax);
            this.xtp_vcr.Controls.Add(this.lb_vck_acquiring_pax);
            this.xtp_vcr.Controls.Add(this.lkpPaymentType3);
            this.xtp_vcr.Controls.Add(this.BTN_TEST);
            this.xtp_vcr.Controls.Add(this.TXT_ERROR);
            this.xtp_vcr.Name = "xtp_vcr";
            this.xtp_vcr.Size = new System.Drawing.Size(688, 464);
            this.xtp_vcr.Text = "Fiscal register";
            // 
            // xtp_second_display
            // 
            this.xtp_second_display.Controls.Add(this.rch_second_display);
            this.xtp_second_display.Controls.Add(this.lb_second_display_port);
            this.xtp_second_display.Controls.Add(this.cb_second_display_port);
            this.xtp_second_display.Controls.Add(this.lb_second_display_adv_width);
            this.xtp_second_display.Controls.Add(this.spi_second_display_adv_width);
            this.xtp_second_display.Controls.Add(this.lb_second_display_adv_file_path);
            this.xtp_second_display.Controls.Add(this.txt_second_display_adv_file_path);
            this.xtp_second_display.Name = "xtp_second_display";
            this.xtp_second_display.Size = new System.Drawing.Size(688, 464);
            this.xtp_second_display.Text = "Second screen";
            // 
            // xtp_arcus2
            // 
            this.xtp_arcus2.Controls.Add(this.rch_arcus2);
            this.xtp_arcus2.Controls.Add(this.lb_arcus2_dll_path);
            this.xtp_arcus2.Controls.Add(this.txt_arcus2_dll_path);
            this.xtp_arcus2.Controls.Add(this.lb_arcus2_payment_type_id);
            this.xtp_arcus2.Controls.Add(this.lkpPaymentType1);
            this.xtp_arcus2.Controls.Add(this.btnArcus2Ping);
            this.xtp_arcus2.Controls.Add(this.btnArcus2Menu);
            this.xtp_arcus2.Name = "xtp_arcus2";
            this.xtp_arcus2.Size = new System.Drawing.Size(688, 464);
            this.xtp_arcus2.Text = "Card terminal";
            // 
            // rch_printer
            // 
            this.rch_printer.Location = new System.Drawing.Point(12, 12);
            this.rch_printer.Name = "rch_printer";
            this.rch_printer.Size = new System.Drawing.Size(300, 20);
            this.rch_printer.TabIndex = 0;
            this.rch_printer.Text = "Active";
            // 
            // lb_printer
            // 
            this.lb_printer.Location = new System.Drawing.Point(12, 45);
            this.lb_printer.Name = "lb_printer";
            this.lb_printer.Size = new System.Drawing.Size(200, 16);
            this.lb_printer.TabIndex = 1;
            this.lb_printer.Text = "Printer";
            // 
            // cb_printer
            // 
            this.cb_printer.Location = new System.Drawing.Point(230, 42);
            this.cb_printer.Name = "cb_printer";
            this.cb_printer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_printer.Size = new System.Drawing.Size(300, 20);
            this.cb_printer.TabIndex = 2;
            // 
            // lb_printer_sale_cheque_path
            // 
            this.lb_printer_sale_cheque_path.Location = new System.Drawing.Point(12, 75);
            this.lb_printer_sale_cheque_path.Name = "lb_printer_sale_cheque_path";
            this.lb_printer_sale_cheque_path.Size = new System.Drawing.Size(200, 16);
            this.lb_printer_sale_cheque_path.TabIndex = 3;
            this.lb_printer_sale_cheque_path.Text = "Sale cheque template";
            // 
            // txt_sale_cheque_path
            // 
            this.txt_sale_cheque_path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "..." }});
            this.txt_sale_cheque_path.Location = new System.Drawing.Point(230, 72);
            this.txt_sale_cheque_path.Name = "txt_sale_cheque_path";
            this.txt_sale_cheque_path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.sh_search_button_click);
            this.txt_sale_cheque_path.Size = new System.Drawing.Size(300, 20);
            this.txt_sale_cheque_path.TabIndex = 4;
            // 
            // lb_cash_movement_cheque_path
            // 
            this.lb_cash_movement_cheque_path.Location = new System.Drawing.Point(12, 105);
            this.lb_cash_movement_cheque_path.Name = "lb_cash_movement_cheque_path";
            this.lb_cash_movement_cheque_path.Size = new System.Drawing.Size(200, 16);
            this.lb_cash_movement_cheque_path.TabIndex = 5;
            this.lb_cash_movement_cheque_path.Text = "Cash in/out cheque template";
            // 
            // txt_cash_movement_cheque_path
            // 
            this.txt_cash_movement_cheque_path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "..." }});
            this.txt_cash_movement_cheque_path.Location = new System.Drawing.Point(230, 102);
            this.txt_cash_movement_cheque_path.Name = "txt_cash_movement_cheque_path";
            this.txt_cash_movement_cheque_path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.sh_search_button_click);
            this.txt_cash_movement_cheque_path.Size = new System.Drawing.Size(300, 20);
            this.txt_cash_movement_cheque_path.TabIndex = 6;
            // 
            // lb_printer_open_session_cheque_path
            // 
            this.lb_printer_open_session_cheque_path.Location = new System.Drawing.Point(12, 135);
            this.lb_printer_open_session_cheque_path.Name = "lb_printer_open_session_cheque_path";
            this.lb_printer_open_session_cheque_path.Size = new System.Drawing.Size(200, 16);
            this.lb_printer_open_session_cheque_path.TabIndex = 7;
            this.lb_printer_open_session_cheque_path.Text = "Open session report template";
            // 
            // txt_open_session_cheque_path
            // 
            this.txt_open_session_cheque_path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "..." }});
            this.txt_open_session_cheque_path.Location = new System.Drawing.Point(230, 132);
            this.txt_open_session_cheque_path.Name = "txt_open_session_cheque_path";
            this.txt_open_session_cheque_path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.sh_search_button_click);
            this.txt_open_session_cheque_path.Size = new System.Drawing.Size(300, 20);
            this.txt_open_session_cheque_path.TabIndex = 8;
            // 
            // lb_printer_close_session_cheque_path
            // 
            this.lb_printer_close_session_cheque_path.Location = new System.Drawing.Point(12, 165);
            this.lb_printer_close_session_cheque_path.Name = "lb_printer_close_session_cheque_path";
            this.lb_printer_close_session_cheque_path.Size = new System.Drawing.Size(200, 16);
            this.lb_printer_close_session_cheque_path.TabIndex = 9;
            this.lb_printer_close_session_cheque_path.Text = "Close session report template";
            // 
            // txt_close_session_cheque_path
            // 
            this.txt_close_session_cheque_path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "..." }});
            this.txt_close_session_cheque_path.Location = new System.Drawing.Point(230, 162);
            this.txt_close_session_cheque_path.Name = "txt_close_session_cheque_path";
            this.txt_close_session_cheque_path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.sh_search_button_click);
            this.txt_close_session_cheque_path.Size = new System.Drawing.Size(300, 20);
            this.txt_close_session_cheque_path.TabIndex = 10;
            // 
            // lb_printer_delivery_cheque_path
            // 
            this.lb_printer_delivery_cheque_path.Location = new System.Drawing.Point(12, 195);
            this.lb_printer_delivery_cheque_path.Name = "lb_printer_delivery_cheque_path";
            this.lb_printer_delivery_cheque_path.Size = new System.Drawing.Size(200, 16);
            this.lb_printer_delivery_cheque_path.TabIndex = 11;
            this.lb_printer_delivery_cheque_path.Text = "Delivery order cheque template";
            // 
            // txt_delivery_cheque_path
            // 
            this.txt_delivery_cheque_path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "..." }});
            this.txt_delivery_cheque_path.Location = new System.Drawing.Point(230, 192);
            this.txt_delivery_cheque_path.Name = "txt_delivery_cheque_path";
            this.txt_delivery_cheque_path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.sh_search_button_click);
            this.txt_delivery_cheque_path.Size = new System.Drawing.Size(300, 20);
            this.txt_delivery_cheque_path.TabIndex = 12;
            // 
            // rch_customer_display
            // 
            this.rch_customer_display.Location = new System.Drawing.Point(12, 12);
            this.rch_customer_display.Name = "rch_customer_display";
            this.rch_customer_display.Size = new System.Drawing.Size(300, 20);
            this.rch_customer_display.TabIndex = 13;
            this.rch_customer_display.Text = "Active";
            // 
            // lb_customer_display_port_name
            // 
            this.lb_customer_display_port_name.Location = new System.Drawing.Point(12, 45);
            this.lb_customer_display_port_name.Name = "lb_customer_display_port_name";
            this.lb_customer_display_port_name.Size = new System.Drawing.Size(200, 16);
            this.lb_customer_display_port_name.TabIndex = 14;
            this.lb_customer_display_port_name.Text = "Port";
            // 
            // cbxLedDisplayCOM
            // 
            this.cbxLedDisplayCOM.Location = new System.Drawing.Point(230, 42);
            this.cbxLedDisplayCOM.Name = "cbxLedDisplayCOM";
            this.cbxLedDisplayCOM.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxLedDisplayCOM.Size = new System.Drawing.Size(300, 20);
            this.cbxLedDisplayCOM.TabIndex = 15;
            // 
            // lb_customer_display_port_baud_rate
            // 
            this.lb_customer_display_port_baud_rate.Location = new System.Drawing.Point(12, 75);
            this.lb_customer_display_port_baud_rate.Name = "lb_customer_display_port_baud_rate";
            this.lb_customer_display_port_baud_rate.Size = new System.Drawing.Size(200, 16);
            this.lb_customer_display_port_baud_rate.TabIndex = 16;
            this.lb_customer_display_port_baud_rate.Text = "Baud rate";
            // 
            // spi_customer_display_port_baud_rate
            // 
            this.spi_customer_display_port_baud_rate.Location = new System.Drawing.Point(230, 72);
            this.spi_customer_display_port_baud_rate.Name = "spi_customer_display_port_baud_rate";
            this.spi_customer_display_port_baud_rate.Properties.IsFloatValue = false;
            this.spi_customer_display_port_baud_rate.Properties.MaxValue = new decimal(new int[] { 921600, 0, 0, 0 });
            this.spi_customer_display_port_baud_rate.Size = new System.Drawing.Size(300, 20);
            this.spi_customer_display_port_baud_rate.TabIndex = 17;
            // 
            // lb_customer_display_port_letter_length
            // 
            this.lb_customer_display_port_letter_length.Location = new System.Drawing.Point(12, 105);
            this.lb_customer_display_port_letter_length.Name = "lb_customer_display_port_letter_length";
            this.lb_customer_display_port_letter_length.Size = new System.Drawing.Size(200, 16);
            this.lb_customer_display_port_letter_length.TabIndex = 18;
            this.lb_customer_display_port_letter_length.Text = "Line length";
            // 
            // spi_customer_display_port_letter_length
            // 
            this.spi_customer_display_port_letter_length.Location = new System.Drawing.Point(230, 102);
            this.spi_customer_display_port_letter_length.Name = "spi_customer_display_port_letter_length";
            this.spi_customer_display_port_letter_length.Properties.IsFloatValue = false;
            this.spi_customer_display_port_letter_length.Properties.MaxValue = new decimal(new int[] { 80, 0, 0, 0 });
            this.spi_customer_display_port_letter_length.Size = new System.Drawing.Size(300, 20);
            this.spi_customer_display_port_letter_length.TabIndex = 19;
            // 
            // lb_customer_display_port_encoding
            // 
            this.lb_customer_display_port_encoding.Location = new System.Drawing.Point(12, 135);
            this.lb_customer_display_port_encoding.Name = "lb_customer_display_port_encoding";
            this.lb_customer_display_port_encoding.Size = new System.Drawing.Size(200, 16);
            this.lb_customer_display_port_encoding.TabIndex = 20;
            this.lb_customer_display_port_encoding.Text = "Code page";
            // 
            // spi_customer_display_port_encoding
            // 
            this.spi_customer_display_port_encoding.Location = new System.Drawing.Point(230, 132);
            this.spi_customer_display_port_encoding.Name = "spi_customer_display_port_encoding";
            this.spi_customer_display_port_encoding.Properties.IsFloatValue = false;
            this.spi_customer_display_port_encoding.Properties.MaxValue = new decimal(new int[] { 65001, 0, 0, 0 });
            this.spi_customer_display_port_encoding.Size = new System.Drawing.Size(300, 20);
            this.spi_customer_display_port_encoding.TabIndex = 21;
            // 
            // lb_customer_display_port_prefix
            // 
            this.lb_customer_display_port_prefix.Location = new System.Drawing.Point(12, 165);
            this.lb_customer_display_port_prefix.Name = "lb_customer_display_port_prefix";
            this.lb_customer_display_port_prefix.Size = new System.Drawing.Size(200, 16);
            this.lb_customer_display_port_prefix.TabIndex = 22;
            this.lb_customer_display_port_prefix.Text = "Prefix codes";
            // 
            // txt_customer_display_port_prefix
            // 
            this.txt_customer_display_port_prefix.Location = new System.Drawing.Point(230, 162);
            this.txt_customer_display_port_prefix.Name = "txt_customer_display_port_prefix";
            this.txt_customer_display_port_prefix.Size = new System.Drawing.Size(300, 20);
            this.txt_customer_display_port_prefix.TabIndex = 23;
            // 
            // lb_customer_display_port_suffix
            // 
            this.lb_customer_display_port_suffix.Location = new System.Drawing.Point(12, 195);
            this.lb_customer_display_port_suffix.Name = "lb_customer_display_port_suffix";
            this.lb_customer_display_port_suffix.Size = new System.Drawing.Size(200, 16);
            this.lb_customer_display_port_suffix.TabIndex = 24;
            this.lb_customer_display_port_suffix.Text = "Suffix codes";
            // 
            // txt_customer_display_port_suffix
            // 
            this.txt_customer_display_port_suffix.Location = new System.Drawing.Point(230, 192);
            this.txt_customer_display_port_suffix.Name = "txt_customer_display_port_suffix";
            this.txt_customer_display_port_suffix.Size = new System.Drawing.Size(300, 20);
            this.txt_customer_display_port_suffix.TabIndex = 25;
            // 
            // lb_customer_display_port_wrap
            // 
            this.lb_customer_display_port_wrap.Location = new System.Drawing.Point(12, 225);
            this.lb_customer_display_port_wrap.Name = "lb_customer_display_port_wrap";
            this.lb_customer_display_port_wrap.Size = new System.Drawing.Size(200, 16);
            this.lb_customer_display_port_wrap.TabIndex = 26;
            this.lb_customer_display_port_wrap.Text = "Line break codes";
            // 
            // txt_customer_display_port_wrap
            // 
            this.txt_customer_display_port_wrap.Location = new System.Drawing.Point(230, 222);
            this.txt_customer_display_port_wrap.Name = "txt_customer_display_port_wrap";
            this.txt_customer_display_port_wrap.Size = new System.Drawing.Size(300, 20);
            this.txt_customer_display_port_wrap.TabIndex = 27;
            // 
            // lb_customer_display_port_mask
            // 
            this.lb_customer_display_port_mask.Location = new System.Drawing.Point(12, 255);
            this.lb_customer_display_port_mask.Name = "lb_customer_display_port_mask";
            this.lb_customer_display_port_mask.Size = new System.Drawing.Size(200, 16);
            this.lb_customer_display_port_mask.TabIndex = 28;
            this.lb_customer_display_port_mask.Text = "Mask";
            // 
            // txt_customer_display_port_mask
            // 
            this.txt_customer_display_port_mask.Location = new System.Drawing.Point(230, 252);
            this.txt_customer_display_port_mask.Name = "txt_customer_display_port_mask";
            this.txt_customer_display_port_mask.Size = new System.Drawing.Size(300, 20);
            this.txt_customer_display_port_mask.TabIndex = 29;
            // 
            // lb_customer_display_port_welcome_string
            // 
            this.lb_customer_display_port_welcome_string.Location = new System.Drawing.Point(12, 285);
            this.lb_customer_display_port_welcome_string.Name = "lb_customer_display_port_welcome_string";
            this.lb_customer_display_port_welcome_string.Size = new System.Drawing.Size(200, 16);
            this.lb_customer_display_port_welcome_string.TabIndex = 30;
            this.lb_customer_display_port_welcome_string.Text = "Welcome";
            // 
            // txt_customer_display_port_welcome_string_1
            // 
            this.txt_customer_display_port_welcome_string_1.Location = new System.Drawing.Point(230, 282);
            this.txt_customer_display_port_welcome_string_1.Name = "txt_customer_display_port_welcome_string_1";
            this.txt_customer_display_port_welcome_string_1.Size = new System.Drawing.Size(200, 20);
            this.txt_customer_display_port_welcome_string_1.TabIndex = 31;
            // 
            // txt_customer_display_port_welcome_string_2
            // 
            this.txt_customer_display_port_welcome_string_2.Location = new System.Drawing.Point(442, 282);
            this.txt_customer_display_port_welcome_string_2.Name = "txt_customer_display_port_welcome_string_2";
            this.txt_customer_display_port_welcome_string_2.Size = new System.Drawing.Size(200, 20);
            this.txt_customer_display_port_welcome_string_2.TabIndex = 32;
            // 
            // lb_customer_display_port_sale_string
            // 
            this.lb_customer_display_port_sale_string.Location = new System.Drawing.Point(12, 315);
            this.lb_customer_display_port_sale_string.Name = "lb_customer_display_port_sale_string";
            this.lb_customer_display_port_sale_string.Size = new System.Drawing.Size(200, 16);
            this.lb_customer_display_port_sale_string.TabIndex = 33;
            this.lb_customer_display_port_sale_string.Text = "Sale";
            // 
            // txt_customer_display_port_sale_string_1
            // 
            this.txt_customer_display_port_sale_string_1.Location = new System.Drawing.Point(230, 312);
            this.txt_customer_display_port_sale_string_1.Name = "txt_customer_display_port_sale_string_1";
            this.txt_customer_display_port_sale_string_1.Size = new System.Drawing.Size(200, 20);
            this.txt_customer_display_port_sale_string_1.TabIndex = 34;
            // 
            // txt_customer_display_port_sale_string_2
            // 
            this.txt_customer_display_port_sale_string_2.Location = new System.Drawing.Point(442, 312);
            this.txt_customer_display_port_sale_string_2.Name = "txt_customer_display_port_sale_string_2";
            this.txt_customer_display_port_sale_string_2.Size = new System.Drawing.Size(200, 20);
            this.txt_customer_display_port_sale_string_2.TabIndex = 35;
            // 
            // lb_customer_display_port_payment_string
            // 
            this.lb_customer_display_port_payment_string.Location = new System.Drawing.Point(12, 345);
            this.lb_customer_display_port_payment_string.Name = "lb_customer_display_port_payment_string";
            this.lb_customer_display_port_payment_string.Size = new System.Drawing.Size(200, 16);
            this.lb_customer_display_port_payment_string.TabIndex = 36;
            this.lb_customer_display_port_payment_string.Text = "Payment";
            // 
            // txt_customer_display_port_payment_string_1
            // 
            this.txt_customer_display_port_payment_string_1.Location = new System.Drawing.Point(230, 342);
            this.txt_customer_display_port_payment_string_1.Name = "txt_customer_display_port_payment_string_1";
            this.txt_customer_display_port_payment_string_1.Size = new System.Drawing.Size(200, 20);
            this.txt_customer_display_port_payment_string_1.TabIndex = 37;
            // 
            // txt_customer_display_port_payment_string_2
            // 
            this.txt_customer_display_port_payment_string_2.Location = new System.Drawing.Point(442, 342);
            this.txt_customer_display_port_payment_string_2.Name = "txt_customer_display_port_payment_string_2";
            this.txt_customer_display_port_payment_string_2.Size = new System.Drawing.Size(200, 20);
            this.txt_customer_display_port_payment_string_2.TabIndex = 38;
            // 
            // lb_customer_display_test
            // 
            this.lb_customer_display_test.Location = new System.Drawing.Point(12, 375);
            this.lb_customer_display_test.Name = "lb_customer_display_test";
            this.lb_customer_display_test.Size = new System.Drawing.Size(200, 16);
            this.lb_customer_display_test.TabIndex = 39;
            this.lb_customer_display_test.Text = "Test text";
            // 
            // txt_customer_display_test
            // 
            this.txt_customer_display_test.Location = new System.Drawing.Point(230, 372);
            this.txt_customer_display_test.Name = "txt_customer_display_test";
            this.txt_customer_display_test.Size = new System.Drawing.Size(300, 20);
            this.txt_customer_display_test.TabIndex = 40;
            // 
            // btnTestCustomerDisplay
            // 
            this.btnTestCustomerDisplay.Location = new System.Drawing.Point(542, 372);
            this.btnTestCustomerDisplay.Name = "btnTestCustomerDisplay";
            this.btnTestCustomerDisplay.Click += new System.EventHandler(this.btnTestCustomerDisplay_Click);
            this.btnTestCustomerDisplay.Size = new System.Drawing.Size(110, 26);
            this.btnTestCustomerDisplay.TabIndex = 41;
            this.btnTestCustomerDisplay.Text = "Test";
            // 
            // rch_scale
            // 
            this.rch_scale.Location = new System.Drawing.Point(12, 12);
            this.rch_scale.Name = "rch_scale";
            this.rch_scale.CheckedChanged += new System.EventHandler(this.chkScaleActive_CheckedChanged);
            this.rch_scale.Size = new System.Drawing.Size(300, 20);
            this.rch_scale.TabIndex = 42;
            this.rch_scale.Text = "Active";
            // 
            // lb_scale_port
            // 
            this.lb_scale_port.Location = new System.Drawing.Point(12, 45);
            this.lb_scale_port.Name = "lb_scale_port";
            this.lb_scale_port.Size = new System.Drawing.Size(200, 16);
            this.lb_scale_port.TabIndex = 43;
            this.lb_scale_port.Text = "Port";
            // 
            // cbx_port
            // 
            this.cbx_port.Location = new System.Drawing.Point(230, 42);
            this.cbx_port.Name = "cbx_port";
            this.cbx_port.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx_port.Size = new System.Drawing.Size(300, 20);
            this.cbx_port.TabIndex = 44;
            // 
            // lb_scale_baud_rate
            // 
            this.lb_scale_baud_rate.Location = new System.Drawing.Point(12, 75);
            this.lb_scale_baud_rate.Name = "lb_scale_baud_rate";
            this.lb_scale_baud_rate.Size = new System.Drawing.Size(200, 16);
            this.lb_scale_baud_rate.TabIndex = 45;
            this.lb_scale_baud_rate.Text = "Baud rate";
            // 
            // cb_scale_baud_rate
            // 
            this.cb_scale_baud_rate.Location = new System.Drawing.Point(230, 72);
            this.cb_scale_baud_rate.Name = "cb_scale_baud_rate";
            this.cb_scale_baud_rate.Properties.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.cb_scale_baud_rate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_scale_baud_rate.Size = new System.Drawing.Size(300, 20);
            this.cb_scale_baud_rate.TabIndex = 46;
            // 
            // lb_scale_password
            // 
            this.lb_scale_password.Location = new System.Drawing.Point(12, 105);
            this.lb_scale_password.Name = "lb_scale_password";
            this.lb_scale_password.Size = new System.Drawing.Size(200, 16);
            this.lb_scale_password.TabIndex = 47;
            this.lb_scale_password.Text = "Password";
            // 
            // txt_scale_password
            // 
            this.txt_scale_password.Location = new System.Drawing.Point(230, 102);
            this.txt_scale_password.Name = "txt_scale_password";
            this.txt_scale_password.Size = new System.Drawing.Size(300, 20);
            this.txt_scale_password.TabIndex = 48;
            // 
            // lb_scale_model
            // 
            this.lb_scale_model.Location = new System.Drawing.Point(12, 135);
            this.lb_scale_model.Name = "lb_scale_model";
            this.lb_scale_model.Size = new System.Drawing.Size(200, 16);
            this.lb_scale_model.TabIndex = 49;
            this.lb_scale_model.Text = "Model";
            // 
            // lkpScaleModel
            // 
            this.lkpScaleModel.Location = new System.Drawing.Point(230, 132);
            this.lkpScaleModel.Name = "lkpScaleModel";
            this.lkpScaleModel.Size = new System.Drawing.Size(300, 20);
            this.lkpScaleModel.TabIndex = 50;
            // 
            // lb_scale_weight
            // 
            this.lb_scale_weight.Location = new System.Drawing.Point(12, 165);
            this.lb_scale_weight.Name = "lb_scale_weight";
            this.lb_scale_weight.Size = new System.Drawing.Size(200, 16);
            this.lb_scale_weight.TabIndex = 51;
            this.lb_scale_weight.Text = "Weight";
            // 
            // txt_scale_weight
            // 
            this.txt_scale_weight.Location = new System.Drawing.Point(230, 162);
            this.txt_scale_weight.Name = "txt_scale_weight";
            this.txt_scale_weight.Properties.ReadOnly = true;
            this.txt_scale_weight.Size = new System.Drawing.Size(300, 20);
            this.txt_scale_weight.TabIndex = 52;
            // 
            // btnScaleGetWeight
            // 
            this.btnScaleGetWeight.Location = new System.Drawing.Point(12, 192);
            this.btnScaleGetWeight.Name = "btnScaleGetWeight";
            this.btnScaleGetWeight.Click += new System.EventHandler(this.btnScaleGetWeight_Click);
            this.btnScaleGetWeight.Size = new System.Drawing.Size(110, 26);
            this.btnScaleGetWeight.TabIndex = 53;
            this.btnScaleGetWeight.Text = "Weight";
            // 
            // btnScaleSetZero
            // 
            this.btnScaleSetZero.Location = new System.Drawing.Point(134, 192);
            this.btnScaleSetZero.Name = "btnScaleSetZero";
            this.btnScaleSetZero.Click += new System.EventHandler(this.btnScaleSetZero_Click);
            this.btnScaleSetZero.Size = new System.Drawing.Size(110, 26);
            this.btnScaleSetZero.TabIndex = 54;
            this.btnScaleSetZero.Text = "Zero";
            // 
            // btnScaleSetTare
            // 
            this.btnScaleSetTare.Location = new System.Drawing.Point(256, 192);
            this.btnScaleSetTare.Name = "btnScaleSetTare";
            this.btnScaleSetTare.Click += new System.EventHandler(this.btnScaleSetTare_Click);
            this.btnScaleSetTare.Size = new System.Drawing.Size(110, 26);
            this.btnScaleSetTare.TabIndex = 55;
            this.btnScaleSetTare.Text = "Tare";
            // 
            // rch_vcr
            // 
            this.rch_vcr.Location = new System.Drawing.Point(12, 12);
            this.rch_vcr.Name = "rch_vcr";
            this.rch_vcr.Size = new System.Drawing.Size(220, 20);
            this.rch_vcr.TabIndex = 56;
            this.rch_vcr.Text = "Active";
            // 
            // rch_session_open_close_z_report
            // 
            this.rch_session_open_close_z_report.Location = new System.Drawing.Point(244, 12);
            this.rch_session_open_close_z_report.Name = "rch_session_open_close_z_report";
            this.rch_session_open_close_z_report.Size = new System.Drawing.Size(220, 20);
            this.rch_session_open_close_z_report.TabIndex = 57;
            this.rch_session_open_close_z_report.Text = "Z report on session open/close";
            // 
            // lb_vcr_endpoint
            // 
            this.lb_vcr_endpoint.Location = new System.Drawing.Point(12, 45);
            this.lb_vcr_endpoint.Name = "lb_vcr_endpoint";
            this.lb_vcr_endpoint.Size = new System.Drawing.Size(200, 16);
            this.lb_vcr_endpoint.TabIndex = 58;
            this.lb_vcr_endpoint.Text = "Endpoint";
            // 
            // txt_vcr_endpoint
            // 
            this.txt_vcr_endpoint.Location = new System.Drawing.Point(230, 42);
            this.txt_vcr_endpoint.Name = "txt_vcr_endpoint";
            this.txt_vcr_endpoint.Size = new System.Drawing.Size(300, 20);
            this.txt_vcr_endpoint.TabIndex = 59;
            // 
            // lb_vcr_login
            // 
            this.lb_vcr_login.Location = new System.Drawing.Point(12, 75);
            this.lb_vcr_login.Name = "lb_vcr_login";
            this.lb_vcr_login.Size = new System.Drawing.Size(200, 16);
            this.lb_vcr_login.TabIndex = 60;
            this.lb_vcr_login.Text = "Login";
            // 
            // txt_vcr_login
            // 
            this.txt_vcr_login.Location = new System.Drawing.Point(230, 72);
            this.txt_vcr_login.Name = "txt_vcr_login";
            this.txt_vcr_login.Size = new System.Drawing.Size(300, 20);
            this.txt_vcr_login.TabIndex = 61;
            // 
            // lb_vcr_password
            // 
            this.lb_vcr_password.Location = new System.Drawing.Point(12, 105);
            this.lb_vcr_password.Name = "lb_vcr_password";
            this.lb_vcr_password.Size = new System.Drawing.Size(200, 16);
            this.lb_vcr_password.TabIndex = 62;
            this.lb_vcr_password.Text = "Password";
            // 
            // txt_vcr_password
            // 
            this.txt_vcr_password.Location = new System.Drawing.Point(230, 102);
            this.txt_vcr_password.Name = "txt_vcr_password";
            this.txt_vcr_password.Properties.PasswordChar = '*';
            this.txt_vcr_password.Size = new System.Drawing.Size(300, 20);
            this.txt_vcr_password.TabIndex = 63;
            // 
            // lb_vcr_test
            // 
            this.lb_vcr_test.Location = new System.Drawing.Point(12, 135);
            this.lb_vcr_test.Name = "lb_vcr_test";
            this.lb_vcr_test.Size = new System.Drawing.Size(200, 16);
            this.lb_vcr_test.TabIndex = 64;
            this.lb_vcr_test.Text = "Test mode";
            // 
            // cb_vcr_test
            // 
            this.cb_vcr_test.Location = new System.Drawing.Point(230, 132);
            this.cb_vcr_test.Name = "cb_vcr_test";
            this.cb_vcr_test.Properties.Items.AddRange(new object[] { "0", "1", "2" });
            this.cb_vcr_test.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_vcr_test.Size = new System.Drawing.Size(300, 20);
            this.cb_vcr_test.TabIndex = 65;
            // 
            // lb_vcr_path
            // 
            this.lb_vcr_path.Location = new System.Drawing.Point(12, 165);
            this.lb_vcr_path.Name = "lb_vcr_path";
            this.lb_vcr_path.Size = new System.Drawing.Size(200, 16);
            this.lb_vcr_path.TabIndex = 66;
            this.lb_vcr_path.Text = "Program";
            // 
            // txt_vcr_path
            // 
            this.txt_vcr_path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txt_vcr_path.Location = new System.Drawing.Point(230, 162);
            this.txt_vcr_path.Name = "txt_vcr_path";
            this.txt_vcr_path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnVCRPath_ButtonClick);
            this.txt_vcr_path.Size = new System.Drawing.Size(300, 20);
            this.txt_vcr_path.TabIndex = 67;
            // 
            // rch_vcr_acquiring_ingenico
            // 
            this.rch_vcr_acquiring_ingenico.Location = new System.Drawing.Point(12, 192);
            this.rch_vcr_acquiring_ingenico.Name = "rch_vcr_acquiring_ingenico";
            this.rch_vcr_acquiring_ingenico.CheckedChanged += new System.EventHandler(this.chkIngenicoEnabled_CheckedChanged);
            this.rch_vcr_acquiring_ingenico.Size = new System.Drawing.Size(150, 20);
            this.rch_vcr_acquiring_ingenico.TabIndex = 68;
            this.rch_vcr_acquiring_ingenico.Text = "Ingenico";
            // 
            // lb_vck_acquiring_ingenico
            // 
            this.lb_vck_acquiring_ingenico.Location = new System.Drawing.Point(174, 195);
            this.lb_vck_acquiring_ingenico.Name = "lb_vck_acquiring_ingenico";
            this.lb_vck_acquiring_ingenico.Size = new System.Drawing.Size(100, 16);
            this.lb_vck_acquiring_ingenico.TabIndex = 69;
            this.lb_vck_acquiring_ingenico.Text = "Payment type";
            // 
            // lkpPaymentType2
            // 
            this.lkpPaymentType2.Location = new System.Drawing.Point(286, 192);
            this.lkpPaymentType2.Name = "lkpPaymentType2";
            this.lkpPaymentType2.Size = new System.Drawing.Size(300, 20);
            this.lkpPaymentType2.TabIndex = 70;
            // 
            // rch_vcr_acquiring_pax
            // 
            this.rch_vcr_acquiring_pax.Location = new System.Drawing.Point(12, 222);
            this.rch_vcr_acquiring_pax.Name = "rch_vcr_acquiring_pax";
            this.rch_vcr_acquiring_pax.CheckedChanged += new System.EventHandler(this.chkPaxEnabled_CheckedChanged);
            this.rch_vcr_acquiring_pax.Size = new System.Drawing.Size(150, 20);
            this.rch_vcr_acquiring_pax.TabIndex = 71;
            this.rch_vcr_acquiring_pax.Text = "PAX";
            // 
            // lb_vck_acquiring_pax
            // 
            this.lb_vck_acquiring_pax.Location = new System.Drawing.Point(174, 225);
            this.lb_vck_acquiring_pax.Name = "lb_vck_acquiring_pax";
            this.lb_vck_acquiring_pax.Size = new System.Drawing.Size(100, 16);
            this.lb_vck_acquiring_pax.TabIndex = 72;
            this.lb_vck_acquiring_pax.Text = "Payment type";
            // 
            // lkpPaymentType3
            // 
            this.lkpPaymentType3.Location = new System.Drawing.Point(286, 222);
            this.lkpPaymentType3.Name = "lkpPaymentType3";
            this.lkpPaymentType3.Size = new System.Drawing.Size(300, 20);
            this.lkpPaymentType3.TabIndex = 73;
            // 
            // BTN_TEST
            // 
            this.BTN_TEST.Location = new System.Drawing.Point(12, 252);
            this.BTN_TEST.Name = "BTN_TEST";
            this.BTN_TEST.Click += new System.EventHandler(this.BTN_TEST_Click);
            this.BTN_TEST.Size = new System.Drawing.Size(110, 26);
            this.BTN_TEST.TabIndex = 74;
            this.BTN_TEST.Text = "Test";
            // 
            // TXT_ERROR
            // 
            this.TXT_ERROR.Location = new System.Drawing.Point(134, 252);
            this.TXT_ERROR.Name = "TXT_ERROR";
            this.TXT_ERROR.Properties.ReadOnly = true;
            this.TXT_ERROR.Size = new System.Drawing.Size(420, 60);
            this.TXT_ERROR.TabIndex = 75;
            // 
            // rch_second_display
            // 
            this.rch_second_display.Location = new System.Drawing.Point(12, 12);
            this.rch_second_display.Name = "rch_second_display";
            this.rch_second_display.Size = new System.Drawing.Size(300, 20);
            this.rch_second_display.TabIndex = 76;
            this.rch_second_display.Text = "Active";
            // 
            // lb_second_display_port
            // 
            this.lb_second_display_port.Location = new System.Drawing.Point(12, 45);
            this.lb_second_display_port.Name = "lb_second_display_port";
            this.lb_second_display_port.Size = new System.Drawing.Size(200, 16);
            this.lb_second_display_port.TabIndex = 77;
            this.lb_second_display_port.Text = "Screen";
            // 
            // cb_second_display_port
            // 
            this.cb_second_display_port.Location = new System.Drawing.Point(230, 42);
            this.cb_second_display_port.Name = "cb_second_display_port";
            this.cb_second_display_port.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_second_display_port.Size = new System.Drawing.Size(300, 20);
            this.cb_second_display_port.TabIndex = 78;
            // 
            // lb_second_display_adv_width
            // 
            this.lb_second_display_adv_width.Location = new System.Drawing.Point(12, 75);
            this.lb_second_display_adv_width.Name = "lb_second_display_adv_width";
            this.lb_second_display_adv_width.Size = new System.Drawing.Size(200, 16);
            this.lb_second_display_adv_width.TabIndex = 79;
            this.lb_second_display_adv_width.Text = "Advert width, %";
            // 
            // spi_second_display_adv_width
            // 
            this.spi_second_display_adv_width.Location = new System.Drawing.Point(230, 72);
            this.spi_second_display_adv_width.Name = "spi_second_display_adv_width";
            this.spi_second_display_adv_width.Properties.IsFloatValue = false;
            this.spi_second_display_adv_width.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.spi_second_display_adv_width.Size = new System.Drawing.Size(300, 20);
            this.spi_second_display_adv_width.TabIndex = 80;
            // 
            // lb_second_display_adv_file_path
            // 
            this.lb_second_display_adv_file_path.Location = new System.Drawing.Point(12, 105);
            this.lb_second_display_adv_file_path.Name = "lb_second_display_adv_file_path";
            this.lb_second_display_adv_file_path.Size = new System.Drawing.Size(200, 16);
            this.lb_second_display_adv_file_path.TabIndex = 81;
            this.lb_second_display_adv_file_path.Text = "Advert file";
            // 
            // txt_second_display_adv_file_path
            // 
            this.txt_second_display_adv_file_path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txt_second_display_adv_file_path.Location = new System.Drawing.Point(230, 102);
            this.txt_second_display_adv_file_path.Name = "txt_second_display_adv_file_path";
            this.txt_second_display_adv_file_path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnSecondDisplayAdvFile_ButtonClick);
            this.txt_second_display_adv_file_path.Size = new System.Drawing.Size(300, 20);
            this.txt_second_display_adv_file_path.TabIndex = 82;
            // 
            // rch_arcus2
            // 
            this.rch_arcus2.Location = new System.Drawing.Point(12, 12);
            this.rch_arcus2.Name = "rch_arcus2";
            this.rch_arcus2.CheckedChanged += new System.EventHandler(this.chkArcus2Active_CheckedChanged);
            this.rch_arcus2.Size = new System.Drawing.Size(300, 20);
            this.rch_arcus2.TabIndex = 83;
            this.rch_arcus2.Text = "Active";
            // 
            // lb_arcus2_dll_path
            // 
            this.lb_arcus2_dll_path.Location = new System.Drawing.Point(12, 45);
            this.lb_arcus2_dll_path.Name = "lb_arcus2_dll_path";
            this.lb_arcus2_dll_path.Size = new System.Drawing.Size(200, 16);
            this.lb_arcus2_dll_path.TabIndex = 84;
            this.lb_arcus2_dll_path.Text = "Library";
            // 
            // txt_arcus2_dll_path
            // 
            this.txt_arcus2_dll_path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txt_arcus2_dll_path.Location = new System.Drawing.Point(230, 42);
            this.txt_arcus2_dll_path.Name = "txt_arcus2_dll_path";
            this.txt_arcus2_dll_path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnArcus2DllPath_ButtonClick);
            this.txt_arcus2_dll_path.Size = new System.Drawing.Size(300, 20);
            this.txt_arcus2_dll_path.TabIndex = 85;
            // 
            // lb_arcus2_payment_type_id
            // 
            this.lb_arcus2_payment_type_id.Location = new System.Drawing.Point(12, 75);
            this.lb_arcus2_payment_type_id.Name = "lb_arcus2_payment_type_id";
            this.lb_arcus2_payment_type_id.Size = new System.Drawing.Size(200, 16);
            this.lb_arcus2_payment_type_id.TabIndex = 86;
            this.lb_arcus2_payment_type_id.Text = "Payment type";
            // 
            // lkpPaymentType1
            // 
            this.lkpPaymentType1.Location = new System.Drawing.Point(230, 72);
            this.lkpPaymentType1.Name = "lkpPaymentType1";
            this.lkpPaymentType1.Size = new System.Drawing.Size(300, 20);
            this.lkpPaymentType1.TabIndex = 87;
            // 
            // btnArcus2Ping
            // 
            this.btnArcus2Ping.Location = new System.Drawing.Point(12, 102);
            this.btnArcus2Ping.Name = "btnArcus2Ping";
            this.btnArcus2Ping.Click += new System.EventHandler(this.btnArcus2Ping_Click);
            this.btnArcus2Ping.Size = new System.Drawing.Size(110, 26);
            this.btnArcus2Ping.TabIndex = 88;
            this.btnArcus2Ping.Text = "Ping";
            // 
            // btnArcus2Menu
            // 
            this.btnArcus2Menu.Location = new System.Drawing.Point(134, 102);
            this.btnArcus2Menu.Name = "btnArcus2Menu";
            this.btnArcus2Menu.Click += new System.EventHandler(this.btnArcus2Menu_Click);
            this.btnArcus2Menu.Size = new System.Drawing.Size(110, 26);
            this.btnArcus2Menu.TabIndex = 89;
            this.btnArcus2Menu.Text = "Menu";
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(460, 8);
            this.btn_save.Name = "btn_save";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            this.btn_save.Size = new System.Drawing.Size(110, 28);
            this.btn_save.TabIndex = 90;
            this.btn_save.Text = "Save";
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(580, 8);
            this.btn_close.Name = "btn_close";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            this.btn_close.Size = new System.Drawing.Size(110, 28);
            this.btn_close.TabIndex = 91;
            this.btn_close.Text = "Close";
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.btn_save);
            this.panel_bottom.Controls.Add(this.btn_close);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 520);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(700, 44);
            this.panel_bottom.TabIndex = 1;
            // 
            // frm_device_mangement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 564);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panel_bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_device_mangement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Devices";
            this.Load += new System.EventHandler(this.frm_device_mangement_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtp_device_list.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtp_printer.ResumeLayout(false);
            this.xtp_printer.PerformLayout();
            this.xtp_customer_display.ResumeLayout(false);
            this.xtp_customer_display.PerformLayout();
            this.xtp_scale.ResumeLayout(false);
            this.xtp_scale.PerformLayout();
            this.xtp_vcr.ResumeLayout(false);
            this.xtp_vcr.PerformLayout();
            this.xtp_second_display.ResumeLayout(false);
            this.xtp_second_display.PerformLayout();
            this.xtp_arcus2.ResumeLayout(false);
            this.xtp_arcus2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rch_printer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_printer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_sale_cheque_path.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_cash_movement_cheque_path.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_open_session_cheque_path.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_close_session_cheque_path.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_delivery_cheque_path.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_customer_display.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLedDisplayCOM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spi_customer_display_port_baud_rate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spi_customer_display_port_letter_length.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spi_customer_display_port_encoding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_prefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_suffix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_wrap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_mask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_welcome_string_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_welcome_string_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_sale_string_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_sale_string_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_payment_string_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_port_payment_string_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_customer_display_test.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_scale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_scale_baud_rate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_scale_password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpScaleModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_scale_weight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_vcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_session_open_close_z_report.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_vcr_endpoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_vcr_login.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_vcr_password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vcr_test.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_vcr_path.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_vcr_acquiring_ingenico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPaymentType2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_vcr_acquiring_pax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPaymentType3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TXT_ERROR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_second_display.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_second_display_port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spi_second_display_adv_width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_second_display_adv_file_path.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rch_arcus2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_arcus2_dll_path.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPaymentType1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraTab.XtraTabPage xtp_device_list;
        private DevExpress.XtraTab.XtraTabPage xtp_printer;
        private DevExpress.XtraTab.XtraTabPage xtp_customer_display;
        private DevExpress.XtraTab.XtraTabPage xtp_scale;
        private DevExpress.XtraTab.XtraTabPage xtp_vcr;
        private DevExpress.XtraTab.XtraTabPage xtp_second_display;
        private DevExpress.XtraTab.XtraTabPage xtp_arcus2;
        private DevExpress.XtraEditors.CheckEdit rch_printer;
        private DevExpress.XtraEditors.LabelControl lb_printer;
        private DevExpress.XtraEditors.ComboBoxEdit cb_printer;
        private DevExpress.XtraEditors.LabelControl lb_printer_sale_cheque_path;
        private DevExpress.XtraEditors.ButtonEdit txt_sale_cheque_path;
        private DevExpress.XtraEditors.LabelControl lb_cash_movement_cheque_path;
        private DevExpress.XtraEditors.ButtonEdit txt_cash_movement_cheque_path;
        private DevExpress.XtraEditors.LabelControl lb_printer_open_session_cheque_path;
        private DevExpress.XtraEditors.ButtonEdit txt_open_session_cheque_path;
        private DevExpress.XtraEditors.LabelControl lb_printer_close_session_cheque_path;
        private DevExpress.XtraEditors.ButtonEdit txt_close_session_cheque_path;
        private DevExpress.XtraEditors.LabelControl lb_printer_delivery_cheque_path;
        private DevExpress.XtraEditors.ButtonEdit txt_delivery_cheque_path;
        private DevExpress.XtraEditors.CheckEdit rch_customer_display;
        private DevExpress.XtraEditors.LabelControl lb_customer_display_port_name;
        private DevExpress.XtraEditors.LabelControl lb_customer_display_port_baud_rate;
        private DevExpress.XtraEditors.SpinEdit spi_customer_display_port_baud_rate;
        private DevExpress.XtraEditors.LabelControl lb_customer_display_port_letter_length;
        private DevExpress.XtraEditors.SpinEdit spi_customer_display_port_letter_length;
        private DevExpress.XtraEditors.LabelControl lb_customer_display_port_encoding;
        private DevExpress.XtraEditors.SpinEdit spi_customer_display_port_encoding;
        private DevExpress.XtraEditors.LabelControl lb_customer_display_port_prefix;
        private DevExpress.XtraEditors.TextEdit txt_customer_display_port_prefix;
        private DevExpress.XtraEditors.LabelControl lb_customer_display_port_suffix;
        private DevExpress.XtraEditors.TextEdit txt_customer_display_port_suffix;
        private DevExpress.XtraEditors.LabelControl lb_customer_display_port_wrap;
        private DevExpress.XtraEditors.TextEdit txt_customer_display_port_wrap;
        private DevExpress.XtraEditors.LabelControl lb_customer_display_port_mask;
        private DevExpress.XtraEditors.TextEdit txt_customer_display_port_mask;
        private DevExpress.XtraEditors.LabelControl lb_customer_display_port_welcome_string;
        private DevExpress.XtraEditors.TextEdit txt_customer_display_port_welcome_string_1;
        private DevExpress.XtraEditors.TextEdit txt_customer_display_port_welcome_string_2;
        private DevExpress.XtraEditors.LabelControl lb_customer_display_port_sale_string;
        private DevExpress.XtraEditors.TextEdit txt_customer_display_port_sale_string_1;
        private DevExpress.XtraEditors.TextEdit txt_customer_display_port_sale_string_2;
        private DevExpress.XtraEditors.LabelControl lb_customer_display_port_payment_string;
        private DevExpress.XtraEditors.TextEdit txt_customer_display_port_payment_string_1;
        private DevExpress.XtraEditors.TextEdit txt_customer_display_port_payment_string_2;
        private DevExpress.XtraEditors.LabelControl lb_customer_display_test;
        private DevExpress.XtraEditors.TextEdit txt_customer_display_test;
        private DevExpress.XtraEditors.SimpleButton btnTestCustomerDisplay;
        private DevExpress.XtraEditors.CheckEdit rch_scale;
        private DevExpress.XtraEditors.LabelControl lb_scale_port;
        private DevExpress.XtraEditors.LabelControl lb_scale_baud_rate;
        private DevExpress.XtraEditors.ComboBoxEdit cb_scale_baud_rate;
        private DevExpress.XtraEditors.LabelControl lb_scale_password;
        private DevExpress.XtraEditors.TextEdit txt_scale_password;
        private DevExpress.XtraEditors.LabelControl lb_scale_model;
        private DevExpress.XtraEditors.LabelControl lb_scale_weight;
        private DevExpress.XtraEditors.TextEdit txt_scale_weight;
        private DevExpress.XtraEditors.SimpleButton btnScaleGetWeight;
        private DevExpress.XtraEditors.SimpleButton btnScaleSetZero;
        private DevExpress.XtraEditors.SimpleButton btnScaleSetTare;
        private DevExpress.XtraEditors.CheckEdit rch_vcr;
        private DevExpress.XtraEditors.CheckEdit rch_session_open_close_z_report;
        private DevExpress.XtraEditors.LabelControl lb_vcr_endpoint;
        private DevExpress.XtraEditors.TextEdit txt_vcr_endpoint;
        private DevExpress.XtraEditors.LabelControl lb_vcr_login;
        private DevExpress.XtraEditors.TextEdit txt_vcr_login;
        private DevExpress.XtraEditors.LabelControl lb_vcr_password;
        private DevExpress.XtraEditors.TextEdit txt_vcr_password;
        private DevExpress.XtraEditors.LabelControl lb_vcr_test;
        private DevExpress.XtraEditors.ComboBoxEdit cb_vcr_test;
        private DevExpress.XtraEditors.LabelControl lb_vcr_path;
        private DevExpress.XtraEditors.ButtonEdit txt_vcr_path;
        private DevExpress.XtraEditors.CheckEdit rch_vcr_acquiring_ingenico;
        private DevExpress.XtraEditors.LabelControl lb_vck_acquiring_ingenico;
        private DevExpress.XtraEditors.CheckEdit rch_vcr_acquiring_pax;
        private DevExpress.XtraEditors.LabelControl lb_vck_acquiring_pax;
        private DevExpress.XtraEditors.SimpleButton BTN_TEST;
        private DevExpress.XtraEditors.MemoEdit TXT_ERROR;
        private DevExpress.XtraEditors.CheckEdit rch_second_display;
        private DevExpress.XtraEditors.LabelControl lb_second_display_port;
        private DevExpress.XtraEditors.ComboBoxEdit cb_second_display_port;
        private DevExpress.XtraEditors.LabelControl lb_second_display_adv_width;
        private DevExpress.XtraEditors.SpinEdit spi_second_display_adv_width;
        private DevExpress.XtraEditors.LabelControl lb_second_display_adv_file_path;
        private DevExpress.XtraEditors.ButtonEdit txt_second_display_adv_file_path;
        private DevExpress.XtraEditors.CheckEdit rch_arcus2;
        private DevExpress.XtraEditors.LabelControl lb_arcus2_dll_path;
        private DevExpress.XtraEditors.ButtonEdit txt_arcus2_dll_path;
        private DevExpress.XtraEditors.LabelControl lb_arcus2_payment_type_id;
        private DevExpress.XtraEditors.SimpleButton btnArcus2Ping;
        private DevExpress.XtraEditors.SimpleButton btnArcus2Menu;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_bottom;
    }
}
