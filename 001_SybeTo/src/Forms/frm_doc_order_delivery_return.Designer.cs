namespace SybeTo.Forms
{
	partial class frm_doc_order_delivery_return
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_doc_order_delivery_return));
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.column_delete = new DevExpress.XtraGrid.Columns.GridColumn();
			this.column_id = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.column_item_name = new DevExpress.XtraGrid.Columns.GridColumn();
			this.column_barcode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.column_vat_name = new DevExpress.XtraGrid.Columns.GridColumn();
			this.column_vat_value = new DevExpress.XtraGrid.Columns.GridColumn();
			this.column_cost = new DevExpress.XtraGrid.Columns.GridColumn();
			this.column_quantity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.column_quantity_const = new DevExpress.XtraGrid.Columns.GridColumn();
			this.column_price = new DevExpress.XtraGrid.Columns.GridColumn();
			this.column_tuple = new DevExpress.XtraGrid.Columns.GridColumn();
			this.column__item_found = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.lbl_order_name = new DevExpress.XtraEditors.LabelControl();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.txt_search_item = new DevExpress.XtraEditors.ButtonEdit();
			((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
			this.panel_bottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
			this.panel_content.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_search_item.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btn_ok
			// 
			this.btn_ok.Appearance.BackColor = System.Drawing.Color.ForestGreen;
			this.btn_ok.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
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
			this.page_name.Appearance.Font = new System.Drawing.Font("Arial", 18F);
			this.page_name.Appearance.Options.UseFont = true;
			// 
			// panel_bottom
			// 
			this.panel_bottom.Location = new System.Drawing.Point(0, 432);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
			this.btn_cancel.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
			this.btn_cancel.Appearance.Options.UseBackColor = true;
			this.btn_cancel.Appearance.Options.UseFont = true;
			this.btn_cancel.Appearance.Options.UseForeColor = true;
			// 
			// panel_content
			// 
			this.panel_content.Controls.Add(this.panelControl1);
			this.panel_content.Controls.Add(this.tableLayoutPanel1);
			this.panel_content.Controls.Add(this.panelControl3);
			this.panel_content.Size = new System.Drawing.Size(800, 382);
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.gridControl1);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(10, 128);
			this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new System.Windows.Forms.Padding(5);
			this.panelControl1.Size = new System.Drawing.Size(780, 254);
			this.panelControl1.TabIndex = 1;
			// 
			// gridControl1
			// 
			this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl1.Location = new System.Drawing.Point(5, 5);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
			this.gridControl1.Size = new System.Drawing.Size(770, 244);
			this.gridControl1.TabIndex = 0;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.gridView1.Appearance.Empty.Options.UseBackColor = true;
			this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
			this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gridView1.Appearance.Row.Options.UseFont = true;
			this.gridView1.ColumnPanelRowHeight = 30;
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.column_delete,
            this.column_id,
            this.gridColumn1,
            this.column_item_name,
            this.column_barcode,
            this.column_vat_name,
            this.column_vat_value,
            this.column_cost,
            this.column_quantity,
            this.column_quantity_const,
            this.column_price,
            this.column_tuple,
            this.column__item_found});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsCustomization.AllowColumnMoving = false;
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsCustomization.AllowGroup = false;
			this.gridView1.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
			this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
			this.gridView1.OptionsCustomization.AllowSort = false;
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
			this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
			this.gridView1.OptionsMenu.ShowSplitItem = false;
			this.gridView1.OptionsSelection.MultiSelect = true;
			this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
			this.gridView1.OptionsView.ShowDetailButtons = false;
			this.gridView1.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
			this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.gridView1.OptionsView.ShowIndicator = false;
			this.gridView1.RowHeight = 30;
			this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
			this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
			this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
			this.gridView1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseWheel);
			// 
			// column_delete
			// 
			this.column_delete.Caption = "Sil";
			this.column_delete.FieldName = "delete";
			this.column_delete.Name = "column_delete";
			// 
			// column_id
			// 
			this.column_id.Caption = "ID";
			this.column_id.FieldName = "id";
			this.column_id.Name = "column_id";
			this.column_id.OptionsColumn.AllowEdit = false;
			this.column_id.OptionsColumn.AllowShowHide = false;
			this.column_id.OptionsColumn.AllowSize = false;
			this.column_id.OptionsColumn.FixedWidth = true;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "COST";
			this.gridColumn1.DisplayFormat.FormatString = "n2";
			this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn1.FieldName = "item.cost";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowEdit = false;
			this.gridColumn1.OptionsColumn.FixedWidth = true;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 1;
			// 
			// column_item_name
			// 
			this.column_item_name.Caption = "Стоки";
			this.column_item_name.FieldName = "item.name";
			this.column_item_name.Name = "column_item_name";
			this.column_item_name.OptionsColumn.AllowEdit = false;
			this.column_item_name.Visible = true;
			this.column_item_name.VisibleIndex = 2;
			this.column_item_name.Width = 300;
			// 
			// column_barcode
			// 
			this.column_barcode.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
			this.column_barcode.AppearanceCell.Options.UseFont = true;
			this.column_barcode.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.column_barcode.AppearanceHeader.Options.UseFont = true;
			this.column_barcode.AppearanceHeader.Options.UseTextOptions = true;
			this.column_barcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.column_barcode.Caption = "Штрих код";
			this.column_barcode.FieldName = "item.base_barcode";
			this.column_barcode.Name = "column_barcode";
			this.column_barcode.OptionsColumn.AllowEdit = false;
			this.column_barcode.Width = 151;
			// 
			// column_vat_name
			// 
			this.column_vat_name.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
			this.column_vat_name.AppearanceCell.Options.UseFont = true;
			this.column_vat_name.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.column_vat_name.AppearanceHeader.Options.UseFont = true;
			this.column_vat_name.AppearanceHeader.Options.UseTextOptions = true;
			this.column_vat_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.column_vat_name.Caption = "ДДС";
			this.column_vat_name.FieldName = "vat_name";
			this.column_vat_name.Name = "column_vat_name";
			this.column_vat_name.OptionsColumn.AllowEdit = false;
			// 
			// column_vat_value
			// 
			this.column_vat_value.Caption = "ДДС %";
			this.column_vat_value.FieldName = "vat_value";
			this.column_vat_value.Name = "column_vat_value";
			this.column_vat_value.OptionsColumn.AllowEdit = false;
			this.column_vat_value.OptionsColumn.FixedWidth = true;
			// 
			// column_cost
			// 
			this.column_cost.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
			this.column_cost.AppearanceCell.Options.UseFont = true;
			this.column_cost.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.column_cost.AppearanceHeader.Options.UseFont = true;
			this.column_cost.AppearanceHeader.Options.UseTextOptions = true;
			this.column_cost.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.column_cost.Caption = "Цена отуп";
			this.column_cost.FieldName = "cost";
			this.column_cost.Name = "column_cost";
			this.column_cost.OptionsColumn.AllowEdit = false;
			// 
			// column_quantity
			// 
			this.column_quantity.Caption = "Возв.";
			this.column_quantity.ColumnEdit = this.repositoryItemSpinEdit1;
			this.column_quantity.DisplayFormat.FormatString = "n2";
			this.column_quantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.column_quantity.FieldName = "quantity";
			this.column_quantity.Name = "column_quantity";
			this.column_quantity.OptionsColumn.FixedWidth = true;
			this.column_quantity.Visible = true;
			this.column_quantity.VisibleIndex = 3;
			this.column_quantity.Width = 100;
			// 
			// repositoryItemSpinEdit1
			// 
			this.repositoryItemSpinEdit1.AutoHeight = false;
			this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemSpinEdit1.DisplayFormat.FormatString = "n2";
			this.repositoryItemSpinEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemSpinEdit1.EditFormat.FormatString = "n2";
			this.repositoryItemSpinEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemSpinEdit1.Mask.EditMask = "n2";
			this.repositoryItemSpinEdit1.Mask.UseMaskAsDisplayFormat = true;
			this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
			this.repositoryItemSpinEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemSpinEdit1_EditValueChanging);
			// 
			// column_quantity_const
			// 
			this.column_quantity_const.Caption = "Кол-во";
			this.column_quantity_const.DisplayFormat.FormatString = "n2";
			this.column_quantity_const.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.column_quantity_const.FieldName = "quantity_const";
			this.column_quantity_const.Name = "column_quantity_const";
			// 
			// column_price
			// 
			this.column_price.Caption = "Цена";
			this.column_price.DisplayFormat.FormatString = "n2";
			this.column_price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.column_price.FieldName = "price";
			this.column_price.Name = "column_price";
			this.column_price.OptionsColumn.AllowEdit = false;
			this.column_price.Visible = true;
			this.column_price.VisibleIndex = 4;
			this.column_price.Width = 123;
			// 
			// column_tuple
			// 
			this.column_tuple.Caption = "СУМА";
			this.column_tuple.DisplayFormat.FormatString = "n2";
			this.column_tuple.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.column_tuple.FieldName = "_tuple";
			this.column_tuple.Name = "column_tuple";
			this.column_tuple.OptionsColumn.AllowEdit = false;
			this.column_tuple.UnboundExpression = "[quantity] * [price]";
			this.column_tuple.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			this.column_tuple.Visible = true;
			this.column_tuple.VisibleIndex = 5;
			this.column_tuple.Width = 161;
			// 
			// column__item_found
			// 
			this.column__item_found.Caption = "Произведен в позицию";
			this.column__item_found.FieldName = "_item_found";
			this.column__item_found.Name = "column__item_found";
			this.column__item_found.OptionsColumn.AllowShowHide = false;
			// 
			// panelControl3
			// 
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.lbl_order_name);
			this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl3.Location = new System.Drawing.Point(10, 10);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Padding = new System.Windows.Forms.Padding(6, 5, 0, 0);
			this.panelControl3.Size = new System.Drawing.Size(780, 76);
			this.panelControl3.TabIndex = 3;
			// 
			// lbl_order_name
			// 
			this.lbl_order_name.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbl_order_name.Appearance.Options.UseFont = true;
			this.lbl_order_name.Appearance.Options.UseTextOptions = true;
			this.lbl_order_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.lbl_order_name.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lbl_order_name.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.lbl_order_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lbl_order_name.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbl_order_name.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.lbl_order_name.LineLocation = DevExpress.XtraEditors.LineLocation.Right;
			this.lbl_order_name.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
			this.lbl_order_name.Location = new System.Drawing.Point(6, 5);
			this.lbl_order_name.Margin = new System.Windows.Forms.Padding(0);
			this.lbl_order_name.Name = "lbl_order_name";
			this.lbl_order_name.Size = new System.Drawing.Size(472, 71);
			this.lbl_order_name.TabIndex = 23;
			this.lbl_order_name.Text = "labelControl1";
			this.lbl_order_name.UseMnemonic = false;
			// 
			// imageCollection1
			// 
			this.imageCollection1.ImageSize = new System.Drawing.Size(12, 12);
			this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
			this.imageCollection1.Images.SetKeyName(0, "Layer 2_2.svg");
			// 
			// repositoryItemCheckEdit2
			// 
			this.repositoryItemCheckEdit2.AutoHeight = false;
			this.repositoryItemCheckEdit2.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
			this.repositoryItemCheckEdit2.ImageOptions.SvgImageChecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("repositoryItemCheckEdit2.ImageOptions.SvgImageChecked")));
			this.repositoryItemCheckEdit2.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
			// 
			// treeListColumn1
			// 
			this.treeListColumn1.Caption = "ДДС";
			this.treeListColumn1.FieldName = "tax_rate.name";
			this.treeListColumn1.Name = "treeListColumn1";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Controls.Add(this.txt_search_item, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 86);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(780, 42);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// txt_search_item
			// 
			this.txt_search_item.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txt_search_item.Location = new System.Drawing.Point(5, 5);
			this.txt_search_item.Name = "txt_search_item";
			this.txt_search_item.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txt_search_item.Properties.Appearance.Options.UseFont = true;
			this.txt_search_item.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
			this.txt_search_item.Properties.EditValueChangedDelay = 700;
			this.txt_search_item.Size = new System.Drawing.Size(770, 32);
			this.txt_search_item.TabIndex = 0;
			this.txt_search_item.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txt_search_item_ButtonClick);
			this.txt_search_item.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_search_item_KeyPress);
			// 
			// frm_doc_order_delivery_return
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 500);
			this.IconOptions.ShowIcon = false;
			this.Name = "frm_doc_order_delivery_return";
			this.Text = "ВОЗВРАТ ДОСТАВКИ";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_doc_order_delivery_return_FormClosing);
			this.Load += new System.EventHandler(this.frm_doc_order_delivery_return_Load);
			((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
			this.panel_bottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
			this.panel_content.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txt_search_item.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn column_id;
		private DevExpress.XtraGrid.Columns.GridColumn column_delete;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.LabelControl lbl_order_name;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.ButtonEdit txt_search_item;
		private DevExpress.XtraGrid.Columns.GridColumn column_item_name;
		private DevExpress.XtraGrid.Columns.GridColumn column_barcode;
		private DevExpress.XtraGrid.Columns.GridColumn column_quantity;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn column_vat_name;
		private DevExpress.XtraGrid.Columns.GridColumn column_quantity_const;
		private DevExpress.XtraGrid.Columns.GridColumn column_vat_value;
		private DevExpress.XtraGrid.Columns.GridColumn column_tuple;
		private DevExpress.XtraGrid.Columns.GridColumn column_price;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn column_cost;
		private DevExpress.XtraGrid.Columns.GridColumn column__item_found;
	}
}
