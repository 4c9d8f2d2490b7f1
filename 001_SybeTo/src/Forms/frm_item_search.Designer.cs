namespace SybeTo.Forms
{
    partial class frm_item_search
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_item_search));
            this.grid_control_1 = new DevExpress.XtraGrid.GridControl();
            this.grid_view_1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.column_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_barcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_group_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_group_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_quantity_button = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repo_qty = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.column_sale_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_full_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_price_net = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_discount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_price_net_per_unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_discount_per_unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repo_check = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.stack_panel_nav = new DevExpress.Utils.Layout.StackPanel();
            this.btn_up = new DevExpress.XtraEditors.SimpleButton();
            this.image_list = new System.Windows.Forms.ImageList(this.components);
            this.btn_down = new DevExpress.XtraEditors.SimpleButton();
            this.image_collection = new DevExpress.Utils.ImageCollection(this.components);
            this.repo_check_2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tree_column = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cb_filter_categories = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.te_search_text = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_control_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_view_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repo_qty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repo_check)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stack_panel_nav)).BeginInit();
            this.stack_panel_nav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image_collection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repo_check_2)).BeginInit();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_filter_categories.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_search_text.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Appearance.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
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
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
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
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.grid_control_1);
            this.panel_content.Controls.Add(this.stack_panel_nav);
            this.panel_content.Controls.Add(this.mainTableLayoutPanel);
            // 
            // grid_control_1
            // 
            this.grid_control_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_control_1.EmbeddedNavigator.Appearance.Options.UseBorderColor = true;
            this.grid_control_1.Location = new System.Drawing.Point(10, 54);
            this.grid_control_1.MainView = this.grid_view_1;
            this.grid_control_1.Margin = new System.Windows.Forms.Padding(0);
            this.grid_control_1.Name = "grid_control_1";
            this.grid_control_1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repo_check,
            this.repo_qty});
            this.grid_control_1.Size = new System.Drawing.Size(696, 389);
            this.grid_control_1.TabIndex = 0;
            this.grid_control_1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grid_view_1});
            // 
            // grid_view_1
            // 
            this.grid_view_1.ActiveFilterEnabled = false;
            this.grid_view_1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.grid_view_1.Appearance.HeaderPanel.Options.UseFont = true;
            this.grid_view_1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grid_view_1.Appearance.Row.Options.UseFont = true;
            this.grid_view_1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.column_id,
            this.column_code,
            this.column_barcode,
            this.column_name,
            this.column_quantity,
            this.column_group_id,
            this.column_group_name,
            this.column_quantity_button,
            this.column_sale_price,
            this.column_price,
            this.column_full_name,
            this.column_unit,
            this.column_price_net,
            this.column_discount,
            this.column_price_net_per_unit,
            this.column_discount_per_unit});
            this.grid_view_1.GridControl = this.grid_control_1;
            this.grid_view_1.Name = "grid_view_1";
            this.grid_view_1.OptionsCustomization.AllowFilter = false;
            this.grid_view_1.OptionsCustomization.AllowGroup = false;
            this.grid_view_1.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.grid_view_1.OptionsCustomization.AllowQuickHideColumns = false;
            this.grid_view_1.OptionsCustomization.AllowSort = false;
            this.grid_view_1.OptionsCustomization.CustomizationFormSearchBoxVisible = true;
            this.grid_view_1.OptionsImageLoad.AnimationType = DevExpress.Utils.ImageContentAnimationType.Slide;
            this.grid_view_1.OptionsImageLoad.AsyncLoad = true;
            this.grid_view_1.OptionsMenu.EnableFooterMenu = false;
            this.grid_view_1.OptionsMenu.EnableGroupPanelMenu = false;
            this.grid_view_1.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.grid_view_1.OptionsMenu.ShowAutoFilterRowItem = false;
            this.grid_view_1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grid_view_1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grid_view_1.OptionsMenu.ShowSplitItem = false;
            this.grid_view_1.OptionsSelection.MultiSelect = true;
            this.grid_view_1.OptionsView.EnableAppearanceEvenRow = true;
            this.grid_view_1.OptionsView.ShowFooter = true;
            this.grid_view_1.OptionsView.ShowGroupPanel = false;
            this.grid_view_1.OptionsView.ShowIndicator = false;
            this.grid_view_1.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
            this.grid_view_1.RowHeight = 30;
            this.grid_view_1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.grid_view_1_MouseWheel);
            this.grid_view_1.DoubleClick += new System.EventHandler(this.btn_ok_Click);
            // 
            // column_id
            // 
            this.column_id.AppearanceCell.Options.UseTextOptions = true;
            this.column_id.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_id.AppearanceHeader.Options.UseTextOptions = true;
            this.column_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_id.Caption = "ID";
            this.column_id.FieldName = "id";
            this.column_id.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.column_id.Name = "column_id";
            this.column_id.OptionsColumn.AllowEdit = false;
            this.column_id.OptionsColumn.AllowShowHide = false;
            this.column_id.OptionsColumn.FixedWidth = true;
            this.column_id.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "id", "{0}")});
            // 
            // column_code
            // 
            this.column_code.AppearanceCell.Options.UseTextOptions = true;
            this.column_code.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_code.AppearanceHeader.Options.UseTextOptions = true;
            this.column_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_code.Caption = "Code";
            this.column_code.DisplayFormat.FormatString = "n0";
            this.column_code.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.column_code.FieldName = "code";
            this.column_code.Name = "column_code";
            this.column_code.OptionsColumn.AllowEdit = false;
            this.column_code.OptionsColumn.AllowSize = false;
            this.column_code.OptionsColumn.ShowInExpressionEditor = false;
            this.column_code.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "code", "{0}")});
            this.column_code.Visible = true;
            this.column_code.VisibleIndex = 0;
            this.column_code.Width = 72;
            // 
            // column_barcode
            // 
            this.column_barcode.AppearanceCell.Options.UseTextOptions = true;
            this.column_barcode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_barcode.AppearanceHeader.Options.UseTextOptions = true;
            this.column_barcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_barcode.Caption = "Barcode";
            this.column_barcode.FieldName = "barcode";
            this.column_barcode.Name = "column_barcode";
            // 
            // column_name
            // 
            this.column_name.AppearanceCell.Options.UseTextOptions = true;
            this.column_name.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_name.AppearanceHeader.Options.UseTextOptions = true;
            this.column_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_name.Caption = "Name";
            this.column_name.FieldName = "name";
            this.column_name.Name = "column_name";
            this.column_name.OptionsColumn.AllowEdit = false;
            this.column_name.OptionsColumn.ShowInExpressionEditor = false;
            this.column_name.Visible = true;
            this.column_name.VisibleIndex = 1;
            this.column_name.Width = 293;
            // 
            // column_quantity
            // 
            this.column_quantity.AppearanceCell.Options.UseTextOptions = true;
            this.column_quantity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_quantity.AppearanceHeader.Options.UseTextOptions = true;
            this.column_quantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_quantity.Caption = "Quantity";
            this.column_quantity.FieldName = "quantity";
            this.column_quantity.Name = "column_quantity";
            this.column_quantity.OptionsColumn.AllowEdit = false;
            this.column_quantity.Visible = true;
            this.column_quantity.VisibleIndex = 2;
            this.column_quantity.Width = 72;
            // 
            // column_group_id
            // 
            this.column_group_id.AppearanceCell.Options.UseTextOptions = true;
            this.column_group_id.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_group_id.AppearanceHeader.Options.UseTextOptions = true;
            this.column_group_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_group_id.Caption = "Group ID";
            this.column_group_id.FieldName = "group_id";
            this.column_group_id.Name = "column_group_id";
            this.column_group_id.OptionsColumn.AllowEdit = false;
            this.column_group_id.OptionsColumn.AllowShowHide = false;
            // 
            // column_group_name
            // 
            this.column_group_name.AppearanceCell.Options.UseTextOptions = true;
            this.column_group_name.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_group_name.AppearanceHeader.Options.UseTextOptions = true;
            this.column_group_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_group_name.Caption = "Group";
            this.column_group_name.FieldName = "group_name";
            this.column_group_name.Name = "column_group_name";
            this.column_group_name.OptionsColumn.AllowEdit = false;
            this.column_group_name.OptionsColumn.AllowShowHide = false;
            // 
            // column_quantity_button
            // 
            this.column_quantity_button.AppearanceCell.Options.UseTextOptions = true;
            this.column_quantity_button.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_quantity_button.AppearanceHeader.Options.UseTextOptions = true;
            this.column_quantity_button.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_quantity_button.Caption = "Stock";
            this.column_quantity_button.ColumnEdit = this.repo_qty;
            this.column_quantity_button.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.column_quantity_button.Name = "column_quantity_button";
            this.column_quantity_button.OptionsColumn.AllowShowHide = false;
            this.column_quantity_button.OptionsColumn.AllowSize = false;
            this.column_quantity_button.OptionsColumn.ShowCaption = false;
            this.column_quantity_button.ToolTip = "Stock";
            this.column_quantity_button.Visible = true;
            this.column_quantity_button.VisibleIndex = 4;
            // 
            // repo_qty
            // 
            this.repo_qty.AutoHeight = false;
            this.repo_qty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.repo_qty.Name = "repo_qty";
            this.repo_qty.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repo_qty.Click += new System.EventHandler(this.repo_qty_Click);
            // 
            // column_sale_price
            // 
            this.column_sale_price.AppearanceHeader.Options.UseTextOptions = true;
            this.column_sale_price.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_sale_price.Caption = "Price";
            this.column_sale_price.DisplayFormat.FormatString = "n2";
            this.column_sale_price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.column_sale_price.FieldName = "sale_price";
            this.column_sale_price.Name = "column_sale_price";
            this.column_sale_price.OptionsColumn.AllowEdit = false;
            this.column_sale_price.OptionsColumn.ReadOnly = true;
            this.column_sale_price.Visible = true;
            this.column_sale_price.VisibleIndex = 3;
            // 
            // column_price
            // 
            this.column_price.AppearanceCell.Options.UseTextOptions = true;
            this.column_price.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_price.AppearanceHeader.Options.UseTextOptions = true;
            this.column_price.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_price.Caption = "Price";
            this.column_price.FieldName = "price";
            this.column_price.Name = "column_price";
            this.column_price.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.column_price.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // column_full_name
            // 
            this.column_full_name.AppearanceCell.Options.UseTextOptions = true;
            this.column_full_name.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_full_name.AppearanceHeader.Options.UseTextOptions = true;
            this.column_full_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_full_name.Caption = "Full name";
            this.column_full_name.FieldName = "full_name";
            this.column_full_name.Name = "column_full_name";
            this.column_full_name.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.column_full_name.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // column_unit
            // 
            this.column_unit.AppearanceCell.Options.UseTextOptions = true;
            this.column_unit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_unit.AppearanceHeader.Options.UseTextOptions = true;
            this.column_unit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_unit.Caption = "Unit";
            this.column_unit.FieldName = "unit";
            this.column_unit.Name = "column_unit";
            this.column_unit.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.column_unit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // column_price_net
            // 
            this.column_price_net.AppearanceCell.Options.UseTextOptions = true;
            this.column_price_net.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_price_net.AppearanceHeader.Options.UseTextOptions = true;
            this.column_price_net.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_price_net.Caption = "Net price";
            this.column_price_net.FieldName = "price_net";
            this.column_price_net.Name = "column_price_net";
            this.column_price_net.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.column_price_net.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // column_discount
            // 
            this.column_discount.AppearanceCell.Options.UseTextOptions = true;
            this.column_discount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_discount.AppearanceHeader.Options.UseTextOptions = true;
            this.column_discount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_discount.Caption = "Discount";
            this.column_discount.FieldName = "discount";
            this.column_discount.Name = "column_discount";
            this.column_discount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.column_discount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // column_price_net_per_unit
            // 
            this.column_price_net_per_unit.AppearanceCell.Options.UseTextOptions = true;
            this.column_price_net_per_unit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_price_net_per_unit.AppearanceHeader.Options.UseTextOptions = true;
            this.column_price_net_per_unit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_price_net_per_unit.Caption = "Net price per unit";
            this.column_price_net_per_unit.FieldName = "price_net_per_unit";
            this.column_price_net_per_unit.Name = "column_price_net_per_unit";
            this.column_price_net_per_unit.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.column_price_net_per_unit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // column_discount_per_unit
            // 
            this.column_discount_per_unit.AppearanceCell.Options.UseTextOptions = true;
            this.column_discount_per_unit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_discount_per_unit.AppearanceHeader.Options.UseTextOptions = true;
            this.column_discount_per_unit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_discount_per_unit.Caption = "Discount per unit";
            this.column_discount_per_unit.FieldName = "discount_per_unit";
            this.column_discount_per_unit.Name = "column_discount_per_unit";
            this.column_discount_per_unit.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.column_discount_per_unit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repo_check
            // 
            this.repo_check.AutoHeight = false;
            this.repo_check.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            this.repo_check.ImageOptions.SvgImageChecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("repo_check.ImageOptions.SvgImageChecked")));
            this.repo_check.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.repo_check.Name = "repo_check";
            // 
            // stack_panel_nav
            // 
            this.stack_panel_nav.Controls.Add(this.btn_up);
            this.stack_panel_nav.Controls.Add(this.btn_down);
            this.stack_panel_nav.Dock = System.Windows.Forms.DockStyle.Right;
            this.stack_panel_nav.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stack_panel_nav.Location = new System.Drawing.Point(706, 54);
            this.stack_panel_nav.Margin = new System.Windows.Forms.Padding(0);
            this.stack_panel_nav.Name = "stack_panel_nav";
            this.stack_panel_nav.Padding = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.stack_panel_nav.Size = new System.Drawing.Size(84, 389);
            this.stack_panel_nav.TabIndex = 2;
            // 
            // btn_up
            // 
            this.btn_up.AllowFocus = false;
            this.btn_up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_up.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.btn_up.Appearance.Options.UseFont = true;
            this.btn_up.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_up.ImageOptions.ImageIndex = 5;
            this.btn_up.ImageOptions.ImageList = this.image_list;
            this.btn_up.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_up.Location = new System.Drawing.Point(15, 0);
            this.btn_up.Margin = new System.Windows.Forms.Padding(0);
            this.btn_up.Name = "btn_up";
            this.btn_up.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_up.ShowToolTips = false;
            this.btn_up.Size = new System.Drawing.Size(64, 64);
            this.btn_up.TabIndex = 0;
            this.btn_up.ToolTip = "Up";
            this.btn_up.Click += new System.EventHandler(this.repoUp_Click);
            // 
            // image_list
            // 
            this.image_list.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("image_list.ImageStream")));
            this.image_list.TransparentColor = System.Drawing.Color.Transparent;
            this.image_list.Images.SetKeyName(0, "image_00.png");
            this.image_list.Images.SetKeyName(1, "image_01.png");
            this.image_list.Images.SetKeyName(2, "image_02.png");
            this.image_list.Images.SetKeyName(3, "image_03.png");
            this.image_list.Images.SetKeyName(4, "image_04.png");
            this.image_list.Images.SetKeyName(5, "image_05.png");
            this.image_list.Images.SetKeyName(6, "image_06.png");
            this.image_list.Images.SetKeyName(7, "image_07.png");
            this.image_list.Images.SetKeyName(8, "image_08.png");
            this.image_list.Images.SetKeyName(9, "image_09.png");
            this.image_list.Images.SetKeyName(10, "image_10.png");
            this.image_list.Images.SetKeyName(11, "image_11.png");
            this.image_list.Images.SetKeyName(12, "image_12.png");
            this.image_list.Images.SetKeyName(13, "image_13.png");
            // 
            // btn_down
            // 
            this.btn_down.AllowFocus = false;
            this.btn_down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_down.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.btn_down.Appearance.Options.UseFont = true;
            this.btn_down.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_down.ImageOptions.ImageIndex = 3;
            this.btn_down.ImageOptions.ImageList = this.image_list;
            this.btn_down.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_down.Location = new System.Drawing.Point(15, 74);
            this.btn_down.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.btn_down.Name = "btn_down";
            this.btn_down.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_down.ShowToolTips = false;
            this.btn_down.Size = new System.Drawing.Size(64, 64);
            this.btn_down.TabIndex = 1;
            this.btn_down.ToolTip = "Down";
            this.btn_down.Click += new System.EventHandler(this.repoDown_Click);
            // 
            // image_collection
            // 
            this.image_collection.ImageSize = new System.Drawing.Size(12, 12);
            this.image_collection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image_collection.ImageStream")));
            this.image_collection.Images.SetKeyName(0, "image_collection_00.png");
            // 
            // repo_check_2
            // 
            this.repo_check_2.AutoHeight = false;
            this.repo_check_2.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            this.repo_check_2.ImageOptions.SvgImageChecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("repo_check_2.ImageOptions.SvgImageChecked")));
            this.repo_check_2.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.repo_check_2.Name = "repo_check_2";
            // 
            // tree_column
            // 
            this.tree_column.Caption = "Name";
            this.tree_column.FieldName = "name";
            this.tree_column.Name = "tree_column";
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.mainTableLayoutPanel.Controls.Add(this.cb_filter_categories, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.te_search_text, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(780, 44);
            this.mainTableLayoutPanel.TabIndex = 1;
            // 
            // cb_filter_categories
            // 
            this.cb_filter_categories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_filter_categories.Location = new System.Drawing.Point(536, 6);
            this.cb_filter_categories.Margin = new System.Windows.Forms.Padding(6);
            this.cb_filter_categories.Name = "cb_filter_categories";
            this.cb_filter_categories.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cb_filter_categories.Properties.Appearance.Options.UseFont = true;
            this.cb_filter_categories.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cb_filter_categories.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cb_filter_categories.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_filter_categories.Properties.DropDownRows = 5;
            this.cb_filter_categories.Properties.PopupSizeable = false;
            this.cb_filter_categories.Size = new System.Drawing.Size(238, 32);
            this.cb_filter_categories.TabIndex = 1;
            // 
            // te_search_text
            // 
            this.te_search_text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.te_search_text.Location = new System.Drawing.Point(0, 6);
            this.te_search_text.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.te_search_text.Name = "te_search_text";
            this.te_search_text.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.te_search_text.Properties.Appearance.Options.UseFont = true;
            this.te_search_text.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.te_search_text.Properties.EditValueChangedDelay = 700;
            this.te_search_text.Size = new System.Drawing.Size(530, 32);
            this.te_search_text.TabIndex = 0;
            this.te_search_text.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.te_search_text_ButtonClick);
            this.te_search_text.EditValueChanged += new System.EventHandler(this.te_search_text_EditValueChanged);
            this.te_search_text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.te_search_text_KeyPress);
            this.te_search_text.KeyUp += new System.Windows.Forms.KeyEventHandler(this.te_search_text_KeyUp);
            // 
            // frm_item_search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 561);
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_item_search";
            this.Text = "Item search";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_item_search_FormClosed);
            this.Load += new System.EventHandler(this.frm_item_search_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_control_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_view_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repo_qty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repo_check)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stack_panel_nav)).EndInit();
            this.stack_panel_nav.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.image_collection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repo_check_2)).EndInit();
            this.mainTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_filter_categories.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_search_text.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl grid_control_1;
        private DevExpress.XtraGrid.Views.Grid.GridView grid_view_1;
        private DevExpress.XtraGrid.Columns.GridColumn column_id;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repo_check;
        private DevExpress.XtraGrid.Columns.GridColumn column_code;
        private DevExpress.XtraGrid.Columns.GridColumn column_name;
        private DevExpress.XtraGrid.Columns.GridColumn column_quantity;
        private DevExpress.Utils.ImageCollection image_collection;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repo_check_2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tree_column;
        private DevExpress.XtraGrid.Columns.GridColumn column_group_id;
        private DevExpress.XtraGrid.Columns.GridColumn column_group_name;
        private DevExpress.XtraGrid.Columns.GridColumn column_quantity_button;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repo_qty;
        private DevExpress.XtraEditors.SimpleButton btn_down;
        private DevExpress.XtraEditors.SimpleButton btn_up;
        private System.Windows.Forms.ImageList image_list;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cb_filter_categories;
        private DevExpress.XtraEditors.ButtonEdit te_search_text;
        private DevExpress.XtraGrid.Columns.GridColumn column_barcode;
        private DevExpress.XtraGrid.Columns.GridColumn column_price;
        private DevExpress.XtraGrid.Columns.GridColumn column_full_name;
        private DevExpress.XtraGrid.Columns.GridColumn column_unit;
        private DevExpress.XtraGrid.Columns.GridColumn column_price_net;
        private DevExpress.XtraGrid.Columns.GridColumn column_discount;
        private DevExpress.XtraGrid.Columns.GridColumn column_price_net_per_unit;
        private DevExpress.XtraGrid.Columns.GridColumn column_discount_per_unit;
        private DevExpress.XtraGrid.Columns.GridColumn column_sale_price;
        private DevExpress.Utils.Layout.StackPanel stack_panel_nav;
    }
}
