namespace SybeTo.Forms
{
    partial class frm_closed_cheque_list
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_closed_cheque_list));
            this.btn_return_to_open_check = new DevExpress.XtraEditors.SimpleButton();
            this.img16 = new System.Windows.Forms.ImageList(components);
            this.btn_up = new DevExpress.XtraEditors.SimpleButton();
            this.grid_master = new DevExpress.XtraGrid.GridControl();
            this.view_master = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.card_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bill_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.date_open = new DevExpress.XtraGrid.Columns.GridColumn();
            this.state = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.date_close = new DevExpress.XtraGrid.Columns.GridColumn();
            this.customer_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.doc_type_txt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.price_type_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.partner_id_col = new DevExpress.XtraGrid.Columns.GridColumn();
            this.partner_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sale_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.doc_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sale_currency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_cancel_fisc_receipt = new DevExpress.XtraEditors.SimpleButton();
            this.table_panel = new System.Windows.Forms.TableLayoutPanel();
            this.paymentsview = new DevExpress.XtraGrid.GridControl();
            this.view_payments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amount_cash = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amount_change = new DevExpress.XtraGrid.Columns.GridColumn();
            this.calc_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.is_nachet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.payment_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amount_val = new DevExpress.XtraGrid.Columns.GridColumn();
            this.currency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.payment_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.payment_type_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grid_detail = new DevExpress.XtraGrid.GridControl();
            this.view_detail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.row_number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nomenc_name2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nomenc_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.unit_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stock_batch_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.unit_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.discount_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.trans_user_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.secondary_user_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.doc_type_text = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_for_pay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.original_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.action_description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.action_value = new DevExpress.XtraGrid.Columns.GridColumn();
            this.discount_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.action_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nomenclature_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.currency_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nomenclature_id_for = new DevExpress.XtraGrid.Columns.GridColumn();
            this.profit_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.delete_user_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.state_text_col = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vat_percent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vat_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.time_stamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.original_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.unit_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sale_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.row_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.padding = new DevExpress.XtraEditors.PanelControl();
            this.panel_buttons = new DevExpress.XtraEditors.PanelControl();
            this.edit_group = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_master)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_master)).BeginInit();
            this.table_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentsview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_payments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.padding)).BeginInit();
            this.padding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_buttons)).BeginInit();
            this.panel_buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_group)).BeginInit();
            this.edit_group.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Appearance.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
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
            this.btn_ok.Location = new System.Drawing.Point(342, 10);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(650, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(5, 597);
            this.panel_bottom.Size = new System.Drawing.Size(660, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(506, 10);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.panel_buttons);
            this.panel_content.Controls.Add(this.edit_group);
            this.panel_content.Location = new System.Drawing.Point(5, 55);
            this.panel_content.Size = new System.Drawing.Size(660, 542);
            // 
            // btn_return_to_open_check
            // 
            this.btn_return_to_open_check.AllowFocus = false;
            this.btn_return_to_open_check.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_return_to_open_check.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.btn_return_to_open_check.Appearance.Options.UseFont = true;
            this.btn_return_to_open_check.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_return_to_open_check.ImageOptions.ImageIndex = 3;
            this.btn_return_to_open_check.ImageOptions.ImageList = this.img16;
            this.btn_return_to_open_check.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_return_to_open_check.Location = new System.Drawing.Point(5, 77);
            this.btn_return_to_open_check.Name = "btn_return_to_open_check";
            this.btn_return_to_open_check.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_return_to_open_check.Size = new System.Drawing.Size(64, 64);
            this.btn_return_to_open_check.TabIndex = 2;
            this.btn_return_to_open_check.ToolTip = "Вратi в Касов Апарат";
            this.btn_return_to_open_check.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // img16
            // 
            this.img16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img16.ImageStream")));
            this.img16.TransparentColor = System.Drawing.Color.Transparent;
            this.img16.Images.SetKeyName(0, "APPROVE.png");
            this.img16.Images.SetKeyName(1, "BACK.png");
            this.img16.Images.SetKeyName(2, "EDIT_FILE.png");
            this.img16.Images.SetKeyName(3, "FORWARD.png");
            this.img16.Images.SetKeyName(4, "HOME.png");
            this.img16.Images.SetKeyName(5, "ok.png");
            this.img16.Images.SetKeyName(6, "PDA.png");
            this.img16.Images.SetKeyName(7, "PRINTER.png");
            this.img16.Images.SetKeyName(8, "progress.png");
            this.img16.Images.SetKeyName(9, "T2R.png");
            this.img16.Images.SetKeyName(10, "PlusSplit.png");
            this.img16.Images.SetKeyName(11, "ESG1.png");
            this.img16.Images.SetKeyName(12, "DONWLOAD.png");
            this.img16.Images.SetKeyName(13, "USB.png");
            // 
            // btn_up
            // 
            this.btn_up.AllowFocus = false;
            this.btn_up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_up.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.btn_up.Appearance.Options.UseFont = true;
            this.btn_up.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_up.ImageOptions.ImageIndex = 5;
            this.btn_up.ImageOptions.ImageList = this.img16;
            this.btn_up.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_up.Location = new System.Drawing.Point(5, 7);
            this.btn_up.Name = "btn_up";
            this.btn_up.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_up.Size = new System.Drawing.Size(64, 64);
            this.btn_up.TabIndex = 1;
            this.btn_up.ToolTip = "Назад";
            this.btn_up.Click += new System.EventHandler(this.btn_up_Click);
            // 
            // grid_master
            // 
            this.grid_master.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_master.Location = new System.Drawing.Point(0, 0);
            this.grid_master.MainView = this.view_master;
            this.grid_master.Name = "grid_master";
            this.grid_master.Size = new System.Drawing.Size(566, 277);
            this.grid_master.TabIndex = 1;
            this.grid_master.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.view_master});
            // 
            // view_master
            // 
            this.view_master.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.view_master.Appearance.Empty.Options.UseBackColor = true;
            this.view_master.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 12F);
            this.view_master.Appearance.HeaderPanel.Options.UseFont = true;
            this.view_master.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.view_master.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.view_master.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.view_master.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F);
            this.view_master.Appearance.Row.Options.UseBackColor = true;
            this.view_master.Appearance.Row.Options.UseFont = true;
            this.view_master.Appearance.Row.Options.UseTextOptions = true;
            this.view_master.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.view_master.ColumnPanelRowHeight = 30;
            this.view_master.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.card_id,
            this.bill_no,
            this.date_open,
            this.state,
            this.paid,
            this.date_close,
            this.customer_id,
            this.doc_type_txt,
            this.price_type_id,
            this.partner_id_col,
            this.partner_id,
            this.sale_price,
            this.doc_type,
            this.sale_currency});
            this.view_master.GridControl = this.grid_master;
            this.view_master.Name = "view_master";
            this.view_master.OptionsBehavior.Editable = false;
            this.view_master.OptionsCustomization.AllowColumnMoving = false;
            this.view_master.OptionsCustomization.AllowFilter = false;
            this.view_master.OptionsCustomization.AllowGroup = false;
            this.view_master.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.view_master.OptionsCustomization.AllowQuickHideColumns = false;
            this.view_master.OptionsCustomization.AllowSort = false;
            this.view_master.OptionsMenu.EnableColumnMenu = false;
            this.view_master.OptionsMenu.EnableFooterMenu = false;
            this.view_master.OptionsMenu.EnableGroupPanelMenu = false;
            this.view_master.OptionsMenu.ShowAutoFilterRowItem = false;
            this.view_master.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.view_master.OptionsMenu.ShowSplitItem = false;
            this.view_master.OptionsView.ShowDetailButtons = false;
            this.view_master.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.view_master.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.view_master.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.view_master.OptionsView.ShowGroupPanel = false;
            this.view_master.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.view_master.OptionsView.ShowIndicator = false;
            this.view_master.RowHeight = 30;
            this.view_master.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.FocusedRowChanged);
            // 
            // card_id
            // 
            this.card_id.Caption = "Док. №";
            this.card_id.FieldName = "uuid";
            this.card_id.Name = "card_id";
            this.card_id.OptionsColumn.AllowShowHide = false;
            // 
            // bill_no
            // 
            this.bill_no.Caption = "Рег. №";
            this.bill_no.FieldName = "doc_num";
            this.bill_no.Name = "bill_no";
            this.bill_no.OptionsColumn.FixedWidth = true;
            this.bill_no.Visible = true;
            this.bill_no.VisibleIndex = 0;
            this.bill_no.Width = 107;
            // 
            // date_open
            // 
            this.date_open.Caption = "Дата/Време";
            this.date_open.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.date_open.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.date_open.FieldName = "date_open";
            this.date_open.Name = "date_open";
            this.date_open.OptionsColumn.FixedWidth = true;
            this.date_open.Visible = true;
            this.date_open.VisibleIndex = 1;
            this.date_open.Width = 155;
            // 
            // state
            // 
            this.state.Caption = "Статус";
            this.state.FieldName = "status";
            this.state.Name = "state";
            this.state.Visible = true;
            this.state.VisibleIndex = 5;
            // 
            // paid
            // 
            this.paid.Caption = "Плащане";
            this.paid.Name = "paid";
            this.paid.OptionsColumn.AllowEdit = false;
            // 
            // date_close
            // 
            this.date_close.Caption = "Дата Затваряне";
            this.date_close.FieldName = "date_close";
            this.date_close.Name = "date_close";
            this.date_close.Visible = true;
            this.date_close.VisibleIndex = 2;
            // 
            // customer_id
            // 
            this.customer_id.Caption = "Подател";
            this.customer_id.FieldName = "customer_name";
            this.customer_id.Name = "customer_id";
            // 
            // doc_type_txt
            // 
            this.doc_type_txt.Caption = "Документ";
            this.doc_type_txt.FieldName = "doc_type_txt";
            this.doc_type_txt.Name = "doc_type_txt";
            this.doc_type_txt.Visible = true;
            this.doc_type_txt.VisibleIndex = 3;
            // 
            // price_type_id
            // 
            this.price_type_id.Caption = "price_type_id";
            this.price_type_id.FieldName = "price_type_id";
            this.price_type_id.Name = "price_type_id";
            // 
            // partner_id_col
            // 
            this.partner_id_col.Caption = "Получател";
            this.partner_id_col.FieldName = "partner_name";
            this.partner_id_col.Name = "partner_id_col";
            // 
            // partner_id
            // 
            this.partner_id.Caption = "Фирма";
            this.partner_id.FieldName = "sale_partner_name";
            this.partner_id.Name = "partner_id";
            // 
            // sale_price
            // 
            this.sale_price.Caption = "Всичко";
            this.sale_price.DisplayFormat.FormatString = "f2";
            this.sale_price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sale_price.FieldName = "tmp_amount";
            this.sale_price.Name = "sale_price";
            this.sale_price.Visible = true;
            this.sale_price.VisibleIndex = 4;
            // 
            // doc_type
            // 
            this.doc_type.Caption = "doc_type";
            this.doc_type.FieldName = "doc_type";
            this.doc_type.Name = "doc_type";
            this.doc_type.OptionsColumn.AllowShowHide = false;
            // 
            // sale_currency
            // 
            this.sale_currency.Caption = "sale_currency";
            this.sale_currency.Name = "sale_currency";
            this.sale_currency.OptionsColumn.AllowShowHide = false;
            // 
            // btn_cancel_fisc_receipt
            // 
            this.btn_cancel_fisc_receipt.AllowFocus = false;
            this.btn_cancel_fisc_receipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel_fisc_receipt.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.btn_cancel_fisc_receipt.Appearance.Options.UseFont = true;
            this.btn_cancel_fisc_receipt.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_cancel_fisc_receipt.ImageOptions.ImageIndex = 13;
            this.btn_cancel_fisc_receipt.ImageOptions.ImageList = this.img16;
            this.btn_cancel_fisc_receipt.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_cancel_fisc_receipt.Location = new System.Drawing.Point(5, 147);
            this.btn_cancel_fisc_receipt.Name = "btn_cancel_fisc_receipt";
            this.btn_cancel_fisc_receipt.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_cancel_fisc_receipt.Size = new System.Drawing.Size(64, 64);
            this.btn_cancel_fisc_receipt.TabIndex = 3;
            this.btn_cancel_fisc_receipt.ToolTip = "Издаване на Сторно Фискален Бон";
            this.btn_cancel_fisc_receipt.Click += new System.EventHandler(this.FiscalPrinterCancelReceipt);
            // 
            // table_panel
            // 
            this.table_panel.ColumnCount = 2;
            this.table_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.table_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.table_panel.Controls.Add(this.paymentsview, 1, 0);
            this.table_panel.Controls.Add(this.grid_detail, 0, 0);
            this.table_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table_panel.Location = new System.Drawing.Point(2, 33);
            this.table_panel.Name = "table_panel";
            this.table_panel.RowCount = 1;
            this.table_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table_panel.Size = new System.Drawing.Size(636, 215);
            this.table_panel.TabIndex = 0;
            // 
            // paymentsview
            // 
            this.paymentsview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paymentsview.Location = new System.Drawing.Point(384, 3);
            this.paymentsview.MainView = this.view_payments;
            this.paymentsview.Name = "paymentsview";
            this.paymentsview.Size = new System.Drawing.Size(249, 209);
            this.paymentsview.TabIndex = 1;
            this.paymentsview.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.view_payments});
            // 
            // view_payments
            // 
            this.view_payments.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.view_payments.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.view_payments.ColumnPanelRowHeight = 30;
            this.view_payments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.number,
            this.amount_cash,
            this.amount_change,
            this.calc_amount,
            this.is_nachet,
            this.payment_name,
            this.amount_val,
            this.currency,
            this.payment_id,
            this.payment_type_id});
            this.view_payments.GridControl = this.paymentsview;
            this.view_payments.Name = "view_payments";
            this.view_payments.OptionsBehavior.Editable = false;
            this.view_payments.OptionsCustomization.AllowColumnMoving = false;
            this.view_payments.OptionsCustomization.AllowColumnResizing = false;
            this.view_payments.OptionsCustomization.AllowFilter = false;
            this.view_payments.OptionsCustomization.AllowGroup = false;
            this.view_payments.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.view_payments.OptionsCustomization.AllowQuickHideColumns = false;
            this.view_payments.OptionsCustomization.AllowSort = false;
            this.view_payments.OptionsFind.AllowFindPanel = false;
            this.view_payments.OptionsMenu.EnableColumnMenu = false;
            this.view_payments.OptionsMenu.EnableFooterMenu = false;
            this.view_payments.OptionsMenu.EnableGroupPanelMenu = false;
            this.view_payments.OptionsMenu.ShowAutoFilterRowItem = false;
            this.view_payments.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.view_payments.OptionsMenu.ShowSplitItem = false;
            this.view_payments.OptionsView.ShowDetailButtons = false;
            this.view_payments.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.view_payments.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.view_payments.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.view_payments.OptionsView.ShowGroupPanel = false;
            this.view_payments.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.view_payments.OptionsView.ShowIndicator = false;
            this.view_payments.RowHeight = 24;
            this.view_payments.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.view_payments_RowCellStyle);
            this.view_payments.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.view_payments_RowStyle);
            // 
            // number
            // 
            this.number.Caption = "№";
            this.number.FieldName = "number";
            this.number.Name = "number";
            this.number.OptionsColumn.AllowShowHide = false;
            // 
            // amount_cash
            // 
            this.amount_cash.Caption = "amount_cash";
            this.amount_cash.FieldName = "amount_cash";
            this.amount_cash.Name = "amount_cash";
            this.amount_cash.OptionsColumn.AllowShowHide = false;
            // 
            // amount_change
            // 
            this.amount_change.Caption = "amount_change";
            this.amount_change.FieldName = "amount_change";
            this.amount_change.Name = "amount_change";
            this.amount_change.OptionsColumn.AllowShowHide = false;
            // 
            // calc_amount
            // 
            this.calc_amount.Caption = "calc_amount";
            this.calc_amount.FieldName = "calc_amount";
            this.calc_amount.Name = "calc_amount";
            this.calc_amount.OptionsColumn.AllowShowHide = false;
            // 
            // is_nachet
            // 
            this.is_nachet.Caption = "is_nachet";
            this.is_nachet.FieldName = "is_nachet";
            this.is_nachet.Name = "is_nachet";
            this.is_nachet.OptionsColumn.AllowShowHide = false;
            // 
            // payment_name
            // 
            this.payment_name.Caption = "Начин на плащане";
            this.payment_name.FieldName = "payment_name";
            this.payment_name.Name = "payment_name";
            this.payment_name.Visible = true;
            this.payment_name.VisibleIndex = 0;
            this.payment_name.Width = 222;
            // 
            // amount_val
            // 
            this.amount_val.Caption = "Платено";
            this.amount_val.DisplayFormat.FormatString = "f2";
            this.amount_val.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amount_val.FieldName = "amount_val";
            this.amount_val.Name = "amount_val";
            this.amount_val.Visible = true;
            this.amount_val.VisibleIndex = 1;
            this.amount_val.Width = 166;
            // 
            // currency
            // 
            this.currency.Caption = "Валута";
            this.currency.FieldName = "currency";
            this.currency.Name = "currency";
            this.currency.OptionsColumn.AllowShowHide = false;
            // 
            // payment_id
            // 
            this.payment_id.Caption = "payment_id";
            this.payment_id.FieldName = "payment_id";
            this.payment_id.Name = "payment_id";
            this.payment_id.OptionsColumn.AllowShowHide = false;
            // 
            // payment_type_id
            // 
            this.payment_type_id.Caption = "payment_type_id";
            this.payment_type_id.FieldName = "payment_type_id";
            this.payment_type_id.Name = "payment_type_id";
            this.payment_type_id.OptionsColumn.AllowShowHide = false;
            // 
            // grid_detail
            // 
            this.grid_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_detail.Location = new System.Drawing.Point(3, 3);
            this.grid_detail.MainView = this.view_detail;
            this.grid_detail.Name = "grid_detail";
            this.grid_detail.Size = new System.Drawing.Size(375, 209);
            this.grid_detail.TabIndex = 0;
            this.grid_detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.view_detail});
            // 
            // view_detail
            // 
            this.view_detail.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.view_detail.Appearance.Empty.Options.UseBackColor = true;
            this.view_detail.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.view_detail.Appearance.HeaderPanel.Options.UseFont = true;
            this.view_detail.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.view_detail.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.view_detail.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.view_detail.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.view_detail.Appearance.Row.Options.UseBackColor = true;
            this.view_detail.Appearance.Row.Options.UseFont = true;
            this.view_detail.ColumnPanelRowHeight = 30;
            this.view_detail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.row_number,
            this.nomenc_name2,
            this.nomenc_name,
            this.unit_id,
            this.stock_batch_no,
            this.unit_type,
            this.discount_price,
            this.trans_user_id,
            this.secondary_user_id,
            this.doc_type_text,
            this.total_for_pay,
            this.original_price,
            this.action_description,
            this.action_value,
            this.discount_id,
            this.action_id,
            this.nomenclature_id,
            this.currency_id,
            this.nomenclature_id_for,
            this.profit_id,
            this.delete_user_id,
            this.state_text_col,
            this.vat_percent,
            this.vat_amount,
            this.time_stamp,
            this.quantity,
            this.original_amount,
            this.unit_price,
            this.sale_amount,
            this.row_no});
            this.view_detail.GridControl = this.grid_detail;
            this.view_detail.Name = "view_detail";
            this.view_detail.OptionsBehavior.Editable = false;
            this.view_detail.OptionsCustomization.AllowColumnMoving = false;
            this.view_detail.OptionsCustomization.AllowFilter = false;
            this.view_detail.OptionsCustomization.AllowGroup = false;
            this.view_detail.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.view_detail.OptionsCustomization.AllowQuickHideColumns = false;
            this.view_detail.OptionsCustomization.AllowSort = false;
            this.view_detail.OptionsFind.AllowFindPanel = false;
            this.view_detail.OptionsMenu.EnableColumnMenu = false;
            this.view_detail.OptionsMenu.EnableFooterMenu = false;
            this.view_detail.OptionsMenu.EnableGroupPanelMenu = false;
            this.view_detail.OptionsMenu.ShowAutoFilterRowItem = false;
            this.view_detail.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.view_detail.OptionsMenu.ShowSplitItem = false;
            this.view_detail.OptionsView.ShowDetailButtons = false;
            this.view_detail.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.view_detail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.view_detail.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.view_detail.OptionsView.ShowGroupPanel = false;
            this.view_detail.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.view_detail.OptionsView.ShowIndicator = false;
            this.view_detail.RowHeight = 24;
            this.view_detail.ViewCaptionHeight = 20;
            this.view_detail.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.view_detail_RowCellStyle);
            this.view_detail.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.view_detail_RowStyle);
            this.view_detail.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.grid_detail_CustomUnboundColumnData);
            this.view_detail.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grid_detail_CustomColumnDisplayText);
            // 
            // row_number
            // 
            this.row_number.Caption = "№";
            this.row_number.FieldName = "row_number";
            this.row_number.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.row_number.Name = "row_number";
            this.row_number.OptionsColumn.AllowEdit = false;
            this.row_number.OptionsColumn.AllowShowHide = false;
            this.row_number.OptionsColumn.AllowSize = false;
            this.row_number.OptionsColumn.FixedWidth = true;
            // 
            // nomenc_name2
            // 
            this.nomenc_name2.Caption = "Артикул";
            this.nomenc_name2.DisplayFormat.FormatString = "c2";
            this.nomenc_name2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomenc_name2.FieldName = "nomenc_name2";
            this.nomenc_name2.Name = "nomenc_name2";
            this.nomenc_name2.Visible = true;
            this.nomenc_name2.VisibleIndex = 1;
            this.nomenc_name2.Width = 51;
            // 
            // nomenc_name
            // 
            this.nomenc_name.Caption = "СТОКА";
            this.nomenc_name.FieldName = "nomenc_name";
            this.nomenc_name.Name = "nomenc_name";
            this.nomenc_name.Visible = true;
            this.nomenc_name.VisibleIndex = 2;
            this.nomenc_name.Width = 247;
            // 
            // unit_id
            // 
            this.unit_id.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.unit_id.AppearanceCell.Options.UseFont = true;
            this.unit_id.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.unit_id.AppearanceHeader.Options.UseFont = true;
            this.unit_id.AppearanceHeader.Options.UseTextOptions = true;
            this.unit_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.unit_id.Caption = "М.Е.д.";
            this.unit_id.FieldName = "nomenc_measure_unit_name";
            this.unit_id.Name = "unit_id";
            this.unit_id.OptionsColumn.AllowEdit = false;
            this.unit_id.Width = 151;
            // 
            // stock_batch_no
            // 
            this.stock_batch_no.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.stock_batch_no.AppearanceCell.Options.UseFont = true;
            this.stock_batch_no.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.stock_batch_no.AppearanceHeader.Options.UseFont = true;
            this.stock_batch_no.AppearanceHeader.Options.UseTextOptions = true;
            this.stock_batch_no.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stock_batch_no.Caption = "Партида";
            this.stock_batch_no.FieldName = "stock_batch_no";
            this.stock_batch_no.Name = "stock_batch_no";
            this.stock_batch_no.OptionsColumn.AllowEdit = false;
            // 
            // unit_type
            // 
            this.unit_type.Caption = "unit_type";
            this.unit_type.FieldName = "unit_type";
            this.unit_type.Name = "unit_type";
            this.unit_type.OptionsColumn.AllowEdit = false;
            this.unit_type.OptionsColumn.AllowShowHide = false;
            // 
            // discount_price
            // 
            this.discount_price.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.discount_price.AppearanceCell.Options.UseFont = true;
            this.discount_price.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.discount_price.AppearanceHeader.Options.UseFont = true;
            this.discount_price.AppearanceHeader.Options.UseTextOptions = true;
            this.discount_price.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.discount_price.Caption = "Отстъпка";
            this.discount_price.FieldName = "discount_value";
            this.discount_price.Name = "discount_price";
            this.discount_price.OptionsColumn.AllowEdit = false;
            // 
            // trans_user_id
            // 
            this.trans_user_id.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.trans_user_id.AppearanceCell.Options.UseFont = true;
            this.trans_user_id.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.trans_user_id.AppearanceHeader.Options.UseFont = true;
            this.trans_user_id.AppearanceHeader.Options.UseTextOptions = true;
            this.trans_user_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trans_user_id.Caption = "Потребител";
            this.trans_user_id.FieldName = "trans_user_name";
            this.trans_user_id.Name = "trans_user_id";
            this.trans_user_id.OptionsColumn.AllowEdit = false;
            // 
            // secondary_user_id
            // 
            this.secondary_user_id.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.secondary_user_id.AppearanceCell.Options.UseFont = true;
            this.secondary_user_id.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.secondary_user_id.AppearanceHeader.Options.UseFont = true;
            this.secondary_user_id.AppearanceHeader.Options.UseTextOptions = true;
            this.secondary_user_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.secondary_user_id.Caption = "Помощник";
            this.secondary_user_id.FieldName = "secondary_user_name";
            this.secondary_user_id.Name = "secondary_user_id";
            this.secondary_user_id.OptionsColumn.AllowEdit = false;
            // 
            // doc_type_text
            // 
            this.doc_type_text.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.doc_type_text.AppearanceCell.Options.UseFont = true;
            this.doc_type_text.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.doc_type_text.AppearanceHeader.Options.UseFont = true;
            this.doc_type_text.AppearanceHeader.Options.UseTextOptions = true;
            this.doc_type_text.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.doc_type_text.Caption = "Вид";
            this.doc_type_text.FieldName = "doc_type_text";
            this.doc_type_text.Name = "doc_type_text";
            this.doc_type_text.OptionsColumn.AllowEdit = false;
            // 
            // total_for_pay
            // 
            this.total_for_pay.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.total_for_pay.AppearanceCell.Options.UseFont = true;
            this.total_for_pay.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.total_for_pay.AppearanceHeader.Options.UseFont = true;
            this.total_for_pay.AppearanceHeader.Options.UseTextOptions = true;
            this.total_for_pay.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.total_for_pay.Caption = "total_for_pay";
            this.total_for_pay.FieldName = "total_for_pay";
            this.total_for_pay.Name = "total_for_pay";
            this.total_for_pay.OptionsColumn.AllowEdit = false;
            // 
            // original_price
            // 
            this.original_price.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.original_price.AppearanceCell.Options.UseFont = true;
            this.original_price.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.original_price.AppearanceHeader.Options.UseFont = true;
            this.original_price.AppearanceHeader.Options.UseTextOptions = true;
            this.original_price.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.original_price.Caption = "original_price";
            this.original_price.FieldName = "original_price";
            this.original_price.Name = "original_price";
            this.original_price.OptionsColumn.AllowEdit = false;
            // 
            // action_description
            // 
            this.action_description.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.action_description.AppearanceCell.Options.UseFont = true;
            this.action_description.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.action_description.AppearanceHeader.Options.UseFont = true;
            this.action_description.AppearanceHeader.Options.UseTextOptions = true;
            this.action_description.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.action_description.Caption = "action_description";
            this.action_description.FieldName = "action_description";
            this.action_description.Name = "action_description";
            this.action_description.OptionsColumn.AllowEdit = false;
            // 
            // action_value
            // 
            this.action_value.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.action_value.AppearanceCell.Options.UseFont = true;
            this.action_value.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.action_value.AppearanceHeader.Options.UseFont = true;
            this.action_value.AppearanceHeader.Options.UseTextOptions = true;
            this.action_value.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.action_value.Caption = "action_value";
            this.action_value.FieldName = "action_value";
            this.action_value.Name = "action_value";
            this.action_value.OptionsColumn.AllowEdit = false;
            // 
            // discount_id
            // 
            this.discount_id.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.discount_id.AppearanceCell.Options.UseFont = true;
            this.discount_id.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.discount_id.AppearanceHeader.Options.UseFont = true;
            this.discount_id.AppearanceHeader.Options.UseTextOptions = true;
            this.discount_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.discount_id.Caption = "discount_id";
            this.discount_id.FieldName = "discount_id";
            this.discount_id.Name = "discount_id";
            this.discount_id.OptionsColumn.AllowEdit = false;
            // 
            // action_id
            // 
            this.action_id.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.action_id.AppearanceCell.Options.UseFont = true;
            this.action_id.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.action_id.AppearanceHeader.Options.UseFont = true;
            this.action_id.AppearanceHeader.Options.UseTextOptions = true;
            this.action_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.action_id.Caption = "action_id";
            this.action_id.FieldName = "action_id";
            this.action_id.Name = "action_id";
            this.action_id.OptionsColumn.AllowEdit = false;
            // 
            // nomenclature_id
            // 
            this.nomenclature_id.Caption = "nomenclature_id";
            this.nomenclature_id.FieldName = "nomenclature_id";
            this.nomenclature_id.Name = "nomenclature_id";
            this.nomenclature_id.OptionsColumn.AllowEdit = false;
            this.nomenclature_id.OptionsColumn.AllowShowHide = false;
            // 
            // currency_id
            // 
            this.currency_id.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.currency_id.AppearanceCell.Options.UseFont = true;
            this.currency_id.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.currency_id.AppearanceHeader.Options.UseFont = true;
            this.currency_id.AppearanceHeader.Options.UseTextOptions = true;
            this.currency_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.currency_id.Caption = "currency_id";
            this.currency_id.FieldName = "currency_id";
            this.currency_id.Name = "currency_id";
            this.currency_id.OptionsColumn.AllowEdit = false;
            // 
            // nomenclature_id_for
            // 
            this.nomenclature_id_for.Caption = "nomenclature_id_for";
            this.nomenclature_id_for.FieldName = "nomenclature_id_for";
            this.nomenclature_id_for.Name = "nomenclature_id_for";
            this.nomenclature_id_for.OptionsColumn.AllowEdit = false;
            this.nomenclature_id_for.OptionsColumn.AllowShowHide = false;
            this.nomenclature_id_for.OptionsColumn.AllowSize = false;
            this.nomenclature_id_for.OptionsColumn.FixedWidth = true;
            this.nomenclature_id_for.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // profit_id
            // 
            this.profit_id.Caption = "profit_id";
            this.profit_id.FieldName = "profit_id";
            this.profit_id.Name = "profit_id";
            this.profit_id.OptionsColumn.AllowEdit = false;
            this.profit_id.OptionsColumn.AllowShowHide = false;
            // 
            // delete_user_id
            // 
            this.delete_user_id.Caption = "Анулирал";
            this.delete_user_id.FieldName = "oper_delete_user_name";
            this.delete_user_id.Name = "delete_user_id";
            this.delete_user_id.OptionsColumn.AllowEdit = false;
            this.delete_user_id.OptionsColumn.FixedWidth = true;
            // 
            // state_text_col
            // 
            this.state_text_col.Caption = "Статус";
            this.state_text_col.FieldName = "state_text";
            this.state_text_col.Name = "state_text_col";
            this.state_text_col.OptionsColumn.AllowEdit = false;
            this.state_text_col.OptionsColumn.FixedWidth = true;
            // 
            // vat_percent
            // 
            this.vat_percent.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.vat_percent.AppearanceCell.Options.UseFont = true;
            this.vat_percent.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.vat_percent.AppearanceHeader.Options.UseFont = true;
            this.vat_percent.AppearanceHeader.Options.UseTextOptions = true;
            this.vat_percent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.vat_percent.Caption = "vat_percent";
            this.vat_percent.DisplayFormat.FormatString = "f2";
            this.vat_percent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.vat_percent.FieldName = "vat_percent";
            this.vat_percent.Name = "vat_percent";
            this.vat_percent.OptionsColumn.AllowEdit = false;
            // 
            // vat_amount
            // 
            this.vat_amount.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.vat_amount.AppearanceCell.Options.UseFont = true;
            this.vat_amount.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.vat_amount.AppearanceHeader.Options.UseFont = true;
            this.vat_amount.AppearanceHeader.Options.UseTextOptions = true;
            this.vat_amount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.vat_amount.Caption = "vat_amount";
            this.vat_amount.DisplayFormat.FormatString = "f2";
            this.vat_amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.vat_amount.FieldName = "vat_amount";
            this.vat_amount.Name = "vat_amount";
            this.vat_amount.OptionsColumn.AllowEdit = false;
            // 
            // time_stamp
            // 
            this.time_stamp.Caption = "time_stamp";
            this.time_stamp.FieldName = "time_stamp";
            this.time_stamp.Name = "time_stamp";
            this.time_stamp.OptionsColumn.AllowEdit = false;
            this.time_stamp.OptionsColumn.FixedWidth = true;
            // 
            // quantity
            // 
            this.quantity.Caption = "Количество";
            this.quantity.FieldName = "quantity";
            this.quantity.Name = "quantity";
            this.quantity.Visible = true;
            this.quantity.VisibleIndex = 3;
            this.quantity.Width = 69;
            // 
            // original_amount
            // 
            this.original_amount.Caption = "original_amount";
            this.original_amount.FieldName = "original_amount";
            this.original_amount.Name = "original_amount";
            this.original_amount.OptionsColumn.AllowEdit = false;
            this.original_amount.OptionsColumn.AllowShowHide = false;
            this.original_amount.OptionsColumn.FixedWidth = true;
            this.original_amount.UnboundExpression = "0";
            this.original_amount.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // unit_price
            // 
            this.unit_price.Caption = "Ед. цена";
            this.unit_price.DisplayFormat.FormatString = "f2";
            this.unit_price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.unit_price.FieldName = "unit_price";
            this.unit_price.Name = "unit_price";
            this.unit_price.Visible = true;
            this.unit_price.VisibleIndex = 4;
            this.unit_price.Width = 100;
            // 
            // sale_amount
            // 
            this.sale_amount.Caption = "Сума";
            this.sale_amount.DisplayFormat.FormatString = "f2";
            this.sale_amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sale_amount.FieldName = "sale_amount";
            this.sale_amount.Name = "sale_amount";
            this.sale_amount.UnboundExpression = "0";
            this.sale_amount.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.sale_amount.Visible = true;
            this.sale_amount.VisibleIndex = 5;
            this.sale_amount.Width = 124;
            // 
            // row_no
            // 
            this.row_no.AppearanceCell.Options.UseTextOptions = true;
            this.row_no.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.row_no.Caption = "№";
            this.row_no.FieldName = "row_no";
            this.row_no.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.row_no.Name = "row_no";
            this.row_no.OptionsColumn.ReadOnly = true;
            this.row_no.Visible = true;
            this.row_no.VisibleIndex = 0;
            this.row_no.Width = 40;
            // 
            // padding
            // 
            this.padding.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.padding.Controls.Add(this.btn_up);
            this.padding.Controls.Add(this.btn_cancel_fisc_receipt);
            this.padding.Controls.Add(this.btn_return_to_open_check);
            this.padding.Dock = System.Windows.Forms.DockStyle.Right;
            this.padding.Location = new System.Drawing.Point(566, 0);
            this.padding.Name = "padding";
            this.padding.Size = new System.Drawing.Size(74, 277);
            this.padding.TabIndex = 2;
            // 
            // panel_buttons
            // 
            this.panel_buttons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_buttons.Controls.Add(this.grid_master);
            this.panel_buttons.Controls.Add(this.padding);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_buttons.Location = new System.Drawing.Point(10, 10);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.panel_buttons.Size = new System.Drawing.Size(640, 282);
            this.panel_buttons.TabIndex = 0;
            // 
            // edit_group
            // 
            this.edit_group.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edit_group.AppearanceCaption.Options.UseFont = true;
            this.edit_group.Controls.Add(this.table_panel);
            this.edit_group.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.edit_group.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.edit_group.Location = new System.Drawing.Point(10, 292);
            this.edit_group.Name = "edit_group";
            this.edit_group.Size = new System.Drawing.Size(640, 250);
            this.edit_group.TabIndex = 0;
            this.edit_group.Text = "ДЕТАЙЛИ";
            // 
            // frm_closed_cheque_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 670);
            this.ControlBox = false;
            this.IconOptions.ShowIcon = false;
            this.MinimumSize = new System.Drawing.Size(670, 670);
            this.Name = "frm_closed_cheque_list";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "                                   Списък Приключени Касови Бонове";
            this.Load += new System.EventHandler(this.frm_closed_cheque_list_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_master)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_master)).EndInit();
            this.table_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paymentsview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_payments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.padding)).EndInit();
            this.padding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_buttons)).EndInit();
            this.panel_buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edit_group)).EndInit();
            this.edit_group.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btn_return_to_open_check;
        private DevExpress.XtraEditors.SimpleButton btn_up;
        private DevExpress.XtraGrid.GridControl grid_master;
        private DevExpress.XtraGrid.Views.Grid.GridView view_master;
        private DevExpress.XtraGrid.Columns.GridColumn card_id;
        private DevExpress.XtraGrid.Columns.GridColumn bill_no;
        private DevExpress.XtraGrid.Columns.GridColumn date_open;
        private DevExpress.XtraGrid.Columns.GridColumn date_close;
        private System.Windows.Forms.ImageList img16;
        private DevExpress.XtraGrid.Columns.GridColumn state;
        private DevExpress.XtraGrid.Columns.GridColumn paid;
        private DevExpress.XtraGrid.Columns.GridColumn customer_id;
        private DevExpress.XtraGrid.Columns.GridColumn price_type_id;
        private DevExpress.XtraGrid.Columns.GridColumn partner_id_col;
        private DevExpress.XtraGrid.Columns.GridColumn partner_id;
        private DevExpress.XtraGrid.Columns.GridColumn doc_type;
        private DevExpress.XtraGrid.Columns.GridColumn sale_currency;
        private DevExpress.XtraGrid.Columns.GridColumn sale_price;
        private DevExpress.XtraGrid.Columns.GridColumn doc_type_txt;
        private DevExpress.XtraEditors.SimpleButton btn_cancel_fisc_receipt;
        private System.Windows.Forms.TableLayoutPanel table_panel;
        private DevExpress.XtraEditors.PanelControl padding;
        private DevExpress.XtraEditors.PanelControl panel_buttons;
        private DevExpress.XtraGrid.GridControl grid_detail;
        private DevExpress.XtraGrid.Views.Grid.GridView view_detail;
        private DevExpress.XtraGrid.Columns.GridColumn row_number;
        private DevExpress.XtraGrid.Columns.GridColumn nomenc_name2;
        private DevExpress.XtraGrid.Columns.GridColumn nomenc_name;
        private DevExpress.XtraGrid.Columns.GridColumn unit_id;
        private DevExpress.XtraGrid.Columns.GridColumn stock_batch_no;
        private DevExpress.XtraGrid.Columns.GridColumn unit_type;
        private DevExpress.XtraGrid.Columns.GridColumn discount_price;
        private DevExpress.XtraGrid.Columns.GridColumn trans_user_id;
        private DevExpress.XtraGrid.Columns.GridColumn secondary_user_id;
        private DevExpress.XtraGrid.Columns.GridColumn doc_type_text;
        private DevExpress.XtraGrid.Columns.GridColumn total_for_pay;
        private DevExpress.XtraGrid.Columns.GridColumn original_price;
        private DevExpress.XtraGrid.Columns.GridColumn action_description;
        private DevExpress.XtraGrid.Columns.GridColumn action_value;
        private DevExpress.XtraGrid.Columns.GridColumn discount_id;
        private DevExpress.XtraGrid.Columns.GridColumn action_id;
        private DevExpress.XtraGrid.Columns.GridColumn nomenclature_id;
        private DevExpress.XtraGrid.Columns.GridColumn currency_id;
        private DevExpress.XtraGrid.Columns.GridColumn nomenclature_id_for;
        private DevExpress.XtraGrid.Columns.GridColumn profit_id;
        private DevExpress.XtraGrid.Columns.GridColumn delete_user_id;
        private DevExpress.XtraGrid.Columns.GridColumn state_text_col;
        private DevExpress.XtraGrid.Columns.GridColumn vat_percent;
        private DevExpress.XtraGrid.Columns.GridColumn vat_amount;
        private DevExpress.XtraGrid.Columns.GridColumn time_stamp;
        private DevExpress.XtraGrid.Columns.GridColumn quantity;
        private DevExpress.XtraGrid.Columns.GridColumn original_amount;
        private DevExpress.XtraGrid.Columns.GridColumn unit_price;
        private DevExpress.XtraGrid.Columns.GridColumn sale_amount;
        private DevExpress.XtraGrid.Columns.GridColumn row_no;
        private DevExpress.XtraGrid.GridControl paymentsview;
        private DevExpress.XtraGrid.Views.Grid.GridView view_payments;
        private DevExpress.XtraGrid.Columns.GridColumn number;
        private DevExpress.XtraGrid.Columns.GridColumn amount_cash;
        private DevExpress.XtraGrid.Columns.GridColumn amount_change;
        private DevExpress.XtraGrid.Columns.GridColumn calc_amount;
        private DevExpress.XtraGrid.Columns.GridColumn is_nachet;
        private DevExpress.XtraGrid.Columns.GridColumn payment_name;
        private DevExpress.XtraGrid.Columns.GridColumn amount_val;
        private DevExpress.XtraGrid.Columns.GridColumn currency;
        private DevExpress.XtraGrid.Columns.GridColumn payment_id;
        private DevExpress.XtraGrid.Columns.GridColumn payment_type_id;
        private DevExpress.XtraEditors.GroupControl edit_group;
    }
}
