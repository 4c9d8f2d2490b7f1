namespace SybeTo.Forms
{
    partial class frm_cheque_search
    {
        /// <summary>
        /// Контейнер компонентов формы
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Разметка формы
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_cheque_search));
            this.panel_grid = new DevExpress.XtraEditors.PanelControl();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.item_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.uuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label = new DevExpress.XtraGrid.Columns.GridColumn();
            this.unit_type_ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.price2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.discount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vat_value = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_sale_with_discount_and_vat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_discount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_vat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.item_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_sale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.document_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stock_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.created_date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.created_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.discount_value = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cashback_percent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.department = new DevExpress.XtraGrid.Columns.GridColumn();
            this.quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_sale_with_discount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cashback = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lb_error = new DevExpress.XtraEditors.LabelControl();
            this.image_collection = new DevExpress.Utils.ImageCollection(this.components);
            this.repository_check = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.table_search = new System.Windows.Forms.TableLayoutPanel();
            this.txt_search = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_grid)).BeginInit();
            this.panel_grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image_collection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repository_check)).BeginInit();
            this.table_search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_search.Properties)).BeginInit();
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
            this.btn_ok.Location = new System.Drawing.Point(434, 10);
            this.btn_ok.Click += new System.EventHandler(this.btn_cheque_OK_Click);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(742, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.LabelVertAlignment = DevExpress.Utils.Layout.LabelVertAlignment.Center;
            this.panel_bottom.Location = new System.Drawing.Point(0, 459);
            this.panel_bottom.Size = new System.Drawing.Size(752, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.AppearanceDisabled.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.AppearanceDisabled.Options.UseBackColor = true;
            this.btn_cancel.AppearanceDisabled.Options.UseForeColor = true;
            this.btn_cancel.AppearanceHovered.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.AppearanceHovered.Options.UseBackColor = true;
            this.btn_cancel.AppearancePressed.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.AppearancePressed.Options.UseBackColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(598, 10);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.panel_grid);
            this.panel_content.Controls.Add(this.table_search);
            this.panel_content.Size = new System.Drawing.Size(752, 409);
            // 
            // panel_grid
            // 
            this.panel_grid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_grid.Controls.Add(this.gc);
            this.panel_grid.Controls.Add(this.lb_error);
            this.panel_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_grid.Location = new System.Drawing.Point(10, 52);
            this.panel_grid.Margin = new System.Windows.Forms.Padding(0);
            this.panel_grid.Name = "panel_grid";
            this.panel_grid.Padding = new System.Windows.Forms.Padding(6);
            this.panel_grid.Size = new System.Drawing.Size(732, 357);
            this.panel_grid.TabIndex = 1;
            // 
            // gc
            // 
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc.Location = new System.Drawing.Point(6, 6);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(720, 315);
            this.gc.TabIndex = 0;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gv.Appearance.Empty.Options.UseBackColor = true;
            this.gv.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.gv.Appearance.HeaderPanel.Options.UseFont = true;
            this.gv.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gv.Appearance.Row.Options.UseFont = true;
            this.gv.ColumnPanelRowHeight = 30;
            this.gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.id,
            this.code,
            this.item_name,
            this.uuid,
            this.label,
            this.unit_type_,
            this.date,
            this.time,
            this.price2,
            this.barcode,
            this.discount,
            this.vat_value,
            this.total_sale_with_discount_and_vat,
            this.total_discount,
            this.vat,
            this.total_vat,
            this.item_id,
            this.total_sale,
            this.document_id,
            this.stock_id,
            this.created_date,
            this.created_time,
            this.discount_value,
            this.cashback_percent,
            this.department,
            this.quantity,
            this.total_price,
            this.price,
            this.total_sale_with_discount,
            this.cashback});
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            this.gv.OptionsCustomization.AllowColumnMoving = false;
            this.gv.OptionsCustomization.AllowFilter = false;
            this.gv.OptionsCustomization.AllowGroup = false;
            this.gv.OptionsCustomization.AllowSort = false;
            this.gv.OptionsMenu.EnableColumnMenu = false;
            this.gv.OptionsMenu.EnableFooterMenu = false;
            this.gv.OptionsMenu.EnableGroupPanelMenu = false;
            this.gv.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gv.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gv.OptionsMenu.ShowSplitItem = false;
            this.gv.OptionsSelection.MultiSelect = true;
            this.gv.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gv.OptionsView.ShowDetailButtons = false;
            this.gv.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.gv.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gv.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gv.OptionsView.ShowGroupPanel = false;
            this.gv.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gv.OptionsView.ShowIndicator = false;
            this.gv.RowHeight = 30;
            this.gv.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grid_item_CustomColumnDisplayText);
            this.gv.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gv_MouseWheel);
            // 
            // id
            // 
            this.id.Caption = "ID";
            this.id.FieldName = "id";
            this.id.Name = "id";
            this.id.OptionsColumn.AllowEdit = false;
            this.id.OptionsColumn.AllowShowHide = false;
            this.id.OptionsColumn.AllowSize = false;
            this.id.OptionsColumn.FixedWidth = true;
            // 
            // code
            // 
            this.code.Caption = "Код";
            this.code.DisplayFormat.FormatString = "n0";
            this.code.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.code.FieldName = "code";
            this.code.Name = "code";
            this.code.OptionsColumn.AllowEdit = false;
            this.code.OptionsColumn.FixedWidth = true;
            this.code.Visible = true;
            this.code.VisibleIndex = 1;
            // 
            // item_name
            // 
            this.item_name.Caption = "Товар";
            this.item_name.FieldName = "item_name";
            this.item_name.Name = "item_name";
            this.item_name.OptionsColumn.AllowEdit = false;
            this.item_name.Visible = true;
            this.item_name.VisibleIndex = 2;
            this.item_name.Width = 300;
            // 
            // uuid
            // 
            this.uuid.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.uuid.AppearanceCell.Options.UseFont = true;
            this.uuid.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.uuid.AppearanceHeader.Options.UseFont = true;
            this.uuid.AppearanceHeader.Options.UseTextOptions = true;
            this.uuid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uuid.Caption = "UUID";
            this.uuid.FieldName = "uuid";
            this.uuid.Name = "uuid";
            this.uuid.OptionsColumn.AllowEdit = false;
            this.uuid.Width = 151;
            // 
            // label
            // 
            this.label.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label.AppearanceCell.Options.UseFont = true;
            this.label.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label.AppearanceHeader.Options.UseFont = true;
            this.label.AppearanceHeader.Options.UseTextOptions = true;
            this.label.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label.Caption = "Подпись";
            this.label.FieldName = "label";
            this.label.Name = "label";
            this.label.OptionsColumn.AllowEdit = false;
            // 
            // unit_type_
            // 
            this.unit_type_.Caption = "Тип единицы";
            this.unit_type_.FieldName = "unit_type";
            this.unit_type_.Name = "unit_type_";
            this.unit_type_.OptionsColumn.AllowEdit = false;
            this.unit_type_.OptionsColumn.AllowShowHide = false;
            // 
            // date
            // 
            this.date.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.date.AppearanceCell.Options.UseFont = true;
            this.date.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.date.AppearanceHeader.Options.UseFont = true;
            this.date.AppearanceHeader.Options.UseTextOptions = true;
            this.date.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.date.Caption = "Дата";
            this.date.FieldName = "date";
            this.date.Name = "date";
            this.date.OptionsColumn.AllowEdit = false;
            // 
            // time
            // 
            this.time.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.time.AppearanceCell.Options.UseFont = true;
            this.time.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.time.AppearanceHeader.Options.UseFont = true;
            this.time.AppearanceHeader.Options.UseTextOptions = true;
            this.time.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.time.Caption = "Время";
            this.time.FieldName = "time";
            this.time.Name = "time";
            this.time.OptionsColumn.AllowEdit = false;
            // 
            // price2
            // 
            this.price2.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.price2.AppearanceCell.Options.UseFont = true;
            this.price2.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.price2.AppearanceHeader.Options.UseFont = true;
            this.price2.AppearanceHeader.Options.UseTextOptions = true;
            this.price2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.price2.Caption = "Цена со скидкой";
            this.price2.FieldName = "price2";
            this.price2.Name = "price2";
            this.price2.OptionsColumn.AllowEdit = false;
            // 
            // barcode
            // 
            this.barcode.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.barcode.AppearanceCell.Options.UseFont = true;
            this.barcode.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.barcode.AppearanceHeader.Options.UseFont = true;
            this.barcode.AppearanceHeader.Options.UseTextOptions = true;
            this.barcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.barcode.Caption = "Штрихкод";
            this.barcode.FieldName = "barcode";
            this.barcode.Name = "barcode";
            this.barcode.OptionsColumn.AllowEdit = false;
            // 
            // discount
            // 
            this.discount.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.discount.AppearanceCell.Options.UseFont = true;
            this.discount.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.discount.AppearanceHeader.Options.UseFont = true;
            this.discount.AppearanceHeader.Options.UseTextOptions = true;
            this.discount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.discount.Caption = "Скидка";
            this.discount.FieldName = "discount";
            this.discount.Name = "discount";
            this.discount.OptionsColumn.AllowEdit = false;
            // 
            // vat_value
            // 
            this.vat_value.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.vat_value.AppearanceCell.Options.UseFont = true;
            this.vat_value.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.vat_value.AppearanceHeader.Options.UseFont = true;
            this.vat_value.AppearanceHeader.Options.UseTextOptions = true;
            this.vat_value.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.vat_value.Caption = "Сумма НДС";
            this.vat_value.FieldName = "vat_value";
            this.vat_value.Name = "vat_value";
            this.vat_value.OptionsColumn.AllowEdit = false;
            // 
            // total_sale_with_discount_and_vat
            // 
            this.total_sale_with_discount_and_vat.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.total_sale_with_discount_and_vat.AppearanceCell.Options.UseFont = true;
            this.total_sale_with_discount_and_vat.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.total_sale_with_discount_and_vat.AppearanceHeader.Options.UseFont = true;
            this.total_sale_with_discount_and_vat.AppearanceHeader.Options.UseTextOptions = true;
            this.total_sale_with_discount_and_vat.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.total_sale_with_discount_and_vat.Caption = "Сумма с НДС";
            this.total_sale_with_discount_and_vat.FieldName = "total_sale_with_discount_and_vat";
            this.total_sale_with_discount_and_vat.Name = "total_sale_with_discount_and_vat";
            this.total_sale_with_discount_and_vat.OptionsColumn.AllowEdit = false;
            // 
            // total_discount
            // 
            this.total_discount.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.total_discount.AppearanceCell.Options.UseFont = true;
            this.total_discount.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.total_discount.AppearanceHeader.Options.UseFont = true;
            this.total_discount.AppearanceHeader.Options.UseTextOptions = true;
            this.total_discount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.total_discount.Caption = "Сумма скидки";
            this.total_discount.FieldName = "total_discount";
            this.total_discount.Name = "total_discount";
            this.total_discount.OptionsColumn.AllowEdit = false;
            // 
            // vat
            // 
            this.vat.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.vat.AppearanceCell.Options.UseFont = true;
            this.vat.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.vat.AppearanceHeader.Options.UseFont = true;
            this.vat.AppearanceHeader.Options.UseTextOptions = true;
            this.vat.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.vat.Caption = "НДС";
            this.vat.FieldName = "vat";
            this.vat.Name = "vat";
            this.vat.OptionsColumn.AllowEdit = false;
            // 
            // total_vat
            // 
            this.total_vat.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.total_vat.AppearanceCell.Options.UseFont = true;
            this.total_vat.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.total_vat.AppearanceHeader.Options.UseFont = true;
            this.total_vat.AppearanceHeader.Options.UseTextOptions = true;
            this.total_vat.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.total_vat.Caption = "Итого НДС";
            this.total_vat.FieldName = "total_vat";
            this.total_vat.Name = "total_vat";
            this.total_vat.OptionsColumn.AllowEdit = false;
            // 
            // item_id
            // 
            this.item_id.Caption = "ID товара";
            this.item_id.FieldName = "item_id";
            this.item_id.Name = "item_id";
            this.item_id.OptionsColumn.AllowEdit = false;
            this.item_id.OptionsColumn.AllowShowHide = false;
            // 
            // total_sale
            // 
            this.total_sale.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.total_sale.AppearanceCell.Options.UseFont = true;
            this.total_sale.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.total_sale.AppearanceHeader.Options.UseFont = true;
            this.total_sale.AppearanceHeader.Options.UseTextOptions = true;
            this.total_sale.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.total_sale.Caption = "Сумма продажи";
            this.total_sale.FieldName = "total_sale";
            this.total_sale.Name = "total_sale";
            this.total_sale.OptionsColumn.AllowEdit = false;
            // 
            // document_id
            // 
            this.document_id.Caption = "ID документа";
            this.document_id.FieldName = "document_id";
            this.document_id.Name = "document_id";
            this.document_id.OptionsColumn.AllowEdit = false;
            this.document_id.OptionsColumn.AllowShowHide = false;
            this.document_id.OptionsColumn.AllowSize = false;
            this.document_id.OptionsColumn.FixedWidth = true;
            this.document_id.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // stock_id
            // 
            this.stock_id.Caption = "ID склада";
            this.stock_id.FieldName = "stock_id";
            this.stock_id.Name = "stock_id";
            this.stock_id.OptionsColumn.AllowEdit = false;
            this.stock_id.OptionsColumn.AllowShowHide = false;
            // 
            // created_date
            // 
            this.created_date.Caption = "Дата создания";
            this.created_date.FieldName = "created_date";
            this.created_date.Name = "created_date";
            this.created_date.OptionsColumn.AllowEdit = false;
            this.created_date.OptionsColumn.FixedWidth = true;
            // 
            // created_time
            // 
            this.created_time.Caption = "Время создания";
            this.created_time.FieldName = "created_time";
            this.created_time.Name = "created_time";
            this.created_time.OptionsColumn.AllowEdit = false;
            this.created_time.OptionsColumn.FixedWidth = true;
            // 
            // discount_value
            // 
            this.discount_value.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.discount_value.AppearanceCell.Options.UseFont = true;
            this.discount_value.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.discount_value.AppearanceHeader.Options.UseFont = true;
            this.discount_value.AppearanceHeader.Options.UseTextOptions = true;
            this.discount_value.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.discount_value.Caption = "Значение скидки";
            this.discount_value.FieldName = "discount_value";
            this.discount_value.Name = "discount_value";
            this.discount_value.OptionsColumn.AllowEdit = false;
            // 
            // cashback_percent
            // 
            this.cashback_percent.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cashback_percent.AppearanceCell.Options.UseFont = true;
            this.cashback_percent.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cashback_percent.AppearanceHeader.Options.UseFont = true;
            this.cashback_percent.AppearanceHeader.Options.UseTextOptions = true;
            this.cashback_percent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cashback_percent.Caption = "Процент кешбека";
            this.cashback_percent.FieldName = "cashback_percent";
            this.cashback_percent.Name = "cashback_percent";
            this.cashback_percent.OptionsColumn.AllowEdit = false;
            // 
            // department
            // 
            this.department.Caption = "Отдел";
            this.department.FieldName = "department";
            this.department.Name = "department";
            this.department.OptionsColumn.AllowEdit = false;
            this.department.OptionsColumn.FixedWidth = true;
            // 
            // quantity
            // 
            this.quantity.Caption = "Кол-во";
            this.quantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.quantity.FieldName = "quantity";
            this.quantity.Name = "quantity";
            this.quantity.OptionsColumn.AllowEdit = false;
            this.quantity.OptionsColumn.FixedWidth = true;
            this.quantity.Visible = true;
            this.quantity.VisibleIndex = 3;
            this.quantity.Width = 100;
            // 
            // total_price
            // 
            this.total_price.Caption = "Сумма";
            this.total_price.FieldName = "sum_price";
            this.total_price.Name = "total_price";
            this.total_price.OptionsColumn.AllowEdit = false;
            this.total_price.OptionsColumn.AllowShowHide = false;
            this.total_price.OptionsColumn.FixedWidth = true;
            this.total_price.UnboundExpression = "[quantity] * [price]";
            this.total_price.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // price
            // 
            this.price.Caption = "Цена";
            this.price.DisplayFormat.FormatString = "n2";
            this.price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.price.FieldName = "price";
            this.price.Name = "price";
            this.price.OptionsColumn.AllowEdit = false;
            this.price.Visible = true;
            this.price.VisibleIndex = 4;
            this.price.Width = 123;
            // 
            // total_sale_with_discount
            // 
            this.total_sale_with_discount.Caption = "Сумма после скидки";
            this.total_sale_with_discount.DisplayFormat.FormatString = "n2";
            this.total_sale_with_discount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.total_sale_with_discount.FieldName = "sum_with_discount";
            this.total_sale_with_discount.Name = "total_sale_with_discount";
            this.total_sale_with_discount.OptionsColumn.AllowEdit = false;
            this.total_sale_with_discount.UnboundExpression = "[quantity] * [price2]";
            this.total_sale_with_discount.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.total_sale_with_discount.Visible = true;
            this.total_sale_with_discount.VisibleIndex = 5;
            this.total_sale_with_discount.Width = 161;
            // 
            // cashback
            // 
            this.cashback.Caption = "Начислено кешбека";
            this.cashback.FieldName = "cashback";
            this.cashback.Name = "cashback";
            // 
            // lb_error
            // 
            this.lb_error.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.lb_error.Appearance.Options.UseFont = true;
            this.lb_error.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lb_error.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lb_error.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lb_error.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            this.lb_error.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lb_error.Location = new System.Drawing.Point(6, 321);
            this.lb_error.Margin = new System.Windows.Forms.Padding(0);
            this.lb_error.Name = "lb_error";
            this.lb_error.Padding = new System.Windows.Forms.Padding(6);
            this.lb_error.Size = new System.Drawing.Size(720, 30);
            this.lb_error.TabIndex = 1;
            this.lb_error.Text = "Ошибка";
            this.lb_error.UseMnemonic = false;
            this.lb_error.Visible = false;
            // 
            // image_collection
            // 
            this.image_collection.ImageSize = new System.Drawing.Size(12, 12);
            this.image_collection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image_collection.ImageStream")));
            this.image_collection.Images.SetKeyName(0, "check.png");
            // 
            // repository_check
            // 
            this.repository_check.AutoHeight = false;
            this.repository_check.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.repository_check.ImageOptions.SvgImageChecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("repository_check.ImageOptions.SvgImageChecked")));
            this.repository_check.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.repository_check.Name = "repository_check";
            // 
            // table_search
            // 
            this.table_search.ColumnCount = 1;
            this.table_search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table_search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.table_search.Controls.Add(this.txt_search, 0, 0);
            this.table_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.table_search.Location = new System.Drawing.Point(10, 10);
            this.table_search.Name = "table_search";
            this.table_search.Padding = new System.Windows.Forms.Padding(2);
            this.table_search.RowCount = 1;
            this.table_search.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table_search.Size = new System.Drawing.Size(732, 42);
            this.table_search.TabIndex = 4;
            // 
            // txt_search
            // 
            this.txt_search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_search.Location = new System.Drawing.Point(5, 5);
            this.txt_search.Name = "txt_search";
            this.txt_search.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txt_search.Properties.Appearance.Options.UseFont = true;
            this.txt_search.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.txt_search.Properties.EditValueChangedDelay = 700;
            this.txt_search.Size = new System.Drawing.Size(722, 32);
            this.txt_search.TabIndex = 0;
            this.txt_search.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txt_search_ButtonClick);
            this.txt_search.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_search_KeyPress);
            this.txt_search.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_cheque_search_KeyUp);
            // 
            // frm_cheque_search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 527);
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_cheque_search";
            this.Text = "Поиск чека";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_cheque_search_FormClosing);
            this.Load += new System.EventHandler(this.frm_cheque_search_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_grid)).EndInit();
            this.panel_grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image_collection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repository_check)).EndInit();
            this.table_search.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_search.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.Utils.ImageCollection image_collection;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repository_check;
        private DevExpress.XtraEditors.PanelControl panel_grid;
        private DevExpress.XtraEditors.LabelControl lb_error;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraGrid.Columns.GridColumn id;
        private DevExpress.XtraGrid.Columns.GridColumn code;
        private DevExpress.XtraGrid.Columns.GridColumn item_name;
        private DevExpress.XtraGrid.Columns.GridColumn uuid;
        private DevExpress.XtraGrid.Columns.GridColumn label;
        private DevExpress.XtraGrid.Columns.GridColumn unit_type_;
        private DevExpress.XtraGrid.Columns.GridColumn date;
        private DevExpress.XtraGrid.Columns.GridColumn time;
        private DevExpress.XtraGrid.Columns.GridColumn price2;
        private DevExpress.XtraGrid.Columns.GridColumn barcode;
        private DevExpress.XtraGrid.Columns.GridColumn discount;
        private DevExpress.XtraGrid.Columns.GridColumn vat_value;
        private DevExpress.XtraGrid.Columns.GridColumn total_sale_with_discount_and_vat;
        private DevExpress.XtraGrid.Columns.GridColumn total_discount;
        private DevExpress.XtraGrid.Columns.GridColumn vat;
        private DevExpress.XtraGrid.Columns.GridColumn total_vat;
        private DevExpress.XtraGrid.Columns.GridColumn item_id;
        private DevExpress.XtraGrid.Columns.GridColumn total_sale;
        private DevExpress.XtraGrid.Columns.GridColumn document_id;
        private DevExpress.XtraGrid.Columns.GridColumn stock_id;
        private DevExpress.XtraGrid.Columns.GridColumn created_date;
        private DevExpress.XtraGrid.Columns.GridColumn created_time;
        private DevExpress.XtraGrid.Columns.GridColumn discount_value;
        private DevExpress.XtraGrid.Columns.GridColumn cashback_percent;
        private DevExpress.XtraGrid.Columns.GridColumn department;
        private DevExpress.XtraGrid.Columns.GridColumn quantity;
        private DevExpress.XtraGrid.Columns.GridColumn total_price;
        private DevExpress.XtraGrid.Columns.GridColumn price;
        private DevExpress.XtraGrid.Columns.GridColumn total_sale_with_discount;
        private System.Windows.Forms.TableLayoutPanel table_search;
        private DevExpress.XtraEditors.ButtonEdit txt_search;
        private DevExpress.XtraGrid.Columns.GridColumn cashback;
    }
}
