namespace SybeTo.Forms
{
    partial class frm_cheque_doc_order_delivery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_cheque_doc_order_delivery));
            this.panel_badget = new DevExpress.XtraEditors.PanelControl();
            this.glv_ = new DevExpress.XtraGrid.GridControl();
            this.grv_ = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_opr_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_item_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_barcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_supplier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_item_quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_base_unit_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_base_total_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_item_found = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel_head = new DevExpress.XtraEditors.PanelControl();
            this.label_document_detail = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection_icons = new DevExpress.Utils.ImageCollection(this.components);
            this.chkbox_ = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.treeListColumn_cheque_ = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.table = new System.Windows.Forms.TableLayoutPanel();
            this.textEdit_barcode = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButton_print = new DevExpress.XtraEditors.SimpleButton();
            this.imageList16x16 = new System.Windows.Forms.ImageList(this.components);
            this.panel_buttons = new DevExpress.Utils.Layout.StackPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_badget)).BeginInit();
            this.panel_badget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.glv_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_head)).BeginInit();
            this.panel_head.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_icons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkbox_)).BeginInit();
            this.table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_barcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_buttons)).BeginInit();
            this.panel_buttons.SuspendLayout();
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
            this.btn_ok.Click += new System.EventHandler(this.Btn_ok_Click);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 432);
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
            this.panel_content.Controls.Add(this.panel_badget);
            this.panel_content.Controls.Add(this.panel_buttons);
            this.panel_content.Controls.Add(this.table);
            this.panel_content.Controls.Add(this.panel_head);
            this.panel_content.Size = new System.Drawing.Size(800, 382);
            // 
            // panel_badget
            // 
            this.panel_badget.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_badget.Controls.Add(this.glv_);
            this.panel_badget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_badget.Location = new System.Drawing.Point(10, 128);
            this.panel_badget.Name = "panel_badget";
            this.panel_badget.Size = new System.Drawing.Size(696, 254);
            this.panel_badget.TabIndex = 1;
            // 
            // glv_
            // 
            this.glv_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glv_.Location = new System.Drawing.Point(0, 0);
            this.glv_.MainView = this.grv_;
            this.glv_.Name = "glv_";
            this.glv_.Size = new System.Drawing.Size(696, 254);
            this.glv_.TabIndex = 0;
            this.glv_.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grv_});
            // 
            // grv_
            // 
            this.grv_.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.grv_.Appearance.Empty.Options.UseBackColor = true;
            this.grv_.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.grv_.Appearance.HeaderPanel.Options.UseFont = true;
            this.grv_.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.grv_.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grv_.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grv_.Appearance.Row.Options.UseFont = true;
            this.grv_.ColumnPanelRowHeight = 30;
            this.grv_.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_id,
            this.col_opr_id,
            this.col_code,
            this.col_item_name,
            this.col_barcode,
            this.col_supplier,
            this.col_item_quantity,
            this.col_base_unit_price,
            this.col_base_total_price,
            this.col_item_found});
            this.grv_.GridControl = this.glv_;
            this.grv_.Name = "grv_";
            this.grv_.OptionsCustomization.AllowColumnMoving = false;
            this.grv_.OptionsCustomization.AllowFilter = false;
            this.grv_.OptionsCustomization.AllowGroup = false;
            this.grv_.OptionsCustomization.AllowSort = false;
            this.grv_.OptionsMenu.EnableColumnMenu = false;
            this.grv_.OptionsMenu.EnableFooterMenu = false;
            this.grv_.OptionsMenu.EnableGroupPanelMenu = false;
            this.grv_.OptionsMenu.ShowAutoFilterRowItem = false;
            this.grv_.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grv_.OptionsMenu.ShowSplitItem = false;
            this.grv_.OptionsView.ShowDetailButtons = false;
            this.grv_.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.grv_.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grv_.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grv_.OptionsView.ShowGroupPanel = false;
            this.grv_.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.grv_.OptionsView.ShowIndicator = false;
            this.grv_.RowHeight = 30;
            this.grv_.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.Grv__RowCellStyle);
            this.grv_.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.Grv__RowStyle);
            this.grv_.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.Grv__CustomColumnDisplayText);
            this.grv_.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Grv__MouseWheel);
            // 
            // col_id
            // 
            this.col_id.Caption = "id";
            this.col_id.FieldName = "item.id";
            this.col_id.Name = "col_id";
            // 
            // col_opr_id
            // 
            this.col_opr_id.Caption = "opr_id";
            this.col_opr_id.FieldName = "id";
            this.col_opr_id.Name = "col_opr_id";
            this.col_opr_id.OptionsColumn.AllowEdit = false;
            this.col_opr_id.OptionsColumn.AllowShowHide = false;
            this.col_opr_id.OptionsColumn.AllowSize = false;
            this.col_opr_id.OptionsColumn.FixedWidth = true;
            // 
            // col_code
            // 
            this.col_code.Caption = "Կոդ";
            this.col_code.DisplayFormat.FormatString = "n0";
            this.col_code.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_code.FieldName = "item.code";
            this.col_code.Name = "col_code";
            this.col_code.OptionsColumn.AllowEdit = false;
            this.col_code.OptionsColumn.FixedWidth = true;
            this.col_code.Visible = true;
            this.col_code.VisibleIndex = 0;
            // 
            // col_item_name
            // 
            this.col_item_name.Caption = "Անվանում";
            this.col_item_name.FieldName = "item.name";
            this.col_item_name.Name = "col_item_name";
            this.col_item_name.OptionsColumn.AllowEdit = false;
            this.col_item_name.Visible = true;
            this.col_item_name.VisibleIndex = 1;
            this.col_item_name.Width = 300;
            // 
            // col_barcode
            // 
            this.col_barcode.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.col_barcode.AppearanceCell.Options.UseFont = true;
            this.col_barcode.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.col_barcode.AppearanceHeader.Options.UseFont = true;
            this.col_barcode.AppearanceHeader.Options.UseTextOptions = true;
            this.col_barcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_barcode.Caption = "Շտրիխ կոդ";
            this.col_barcode.FieldName = "item.base_barcode";
            this.col_barcode.Name = "col_barcode";
            this.col_barcode.OptionsColumn.AllowEdit = false;
            this.col_barcode.Width = 151;
            // 
            // col_supplier
            // 
            this.col_supplier.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.col_supplier.AppearanceCell.Options.UseFont = true;
            this.col_supplier.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.col_supplier.AppearanceHeader.Options.UseFont = true;
            this.col_supplier.AppearanceHeader.Options.UseTextOptions = true;
            this.col_supplier.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_supplier.Caption = "Արժեքը";
            this.col_supplier.FieldName = "cost";
            this.col_supplier.Name = "col_supplier";
            this.col_supplier.OptionsColumn.AllowEdit = false;
            // 
            // col_item_quantity
            // 
            this.col_item_quantity.Caption = "Քանակ";
            this.col_item_quantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_item_quantity.FieldName = "quantity";
            this.col_item_quantity.Name = "col_item_quantity";
            this.col_item_quantity.OptionsColumn.AllowEdit = false;
            this.col_item_quantity.OptionsColumn.FixedWidth = true;
            this.col_item_quantity.Visible = true;
            this.col_item_quantity.VisibleIndex = 2;
            this.col_item_quantity.Width = 100;
            // 
            // col_base_unit_price
            // 
            this.col_base_unit_price.Caption = "Միավոր գինը";
            this.col_base_unit_price.DisplayFormat.FormatString = "n2";
            this.col_base_unit_price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_base_unit_price.FieldName = "price";
            this.col_base_unit_price.Name = "col_base_unit_price";
            this.col_base_unit_price.OptionsColumn.AllowEdit = false;
            this.col_base_unit_price.Visible = true;
            this.col_base_unit_price.VisibleIndex = 3;
            this.col_base_unit_price.Width = 123;
            // 
            // col_base_total_price
            // 
            this.col_base_total_price.Caption = "Գումար";
            this.col_base_total_price.DisplayFormat.FormatString = "n2";
            this.col_base_total_price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_base_total_price.FieldName = "sum";
            this.col_base_total_price.Name = "col_base_total_price";
            this.col_base_total_price.OptionsColumn.AllowEdit = false;
            this.col_base_total_price.UnboundExpression = "[quantity] * [price]";
            this.col_base_total_price.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.col_base_total_price.Visible = true;
            this.col_base_total_price.VisibleIndex = 4;
            this.col_base_total_price.Width = 161;
            // 
            // col_item_found
            // 
            this.col_item_found.Caption = "Կա պահեստում";
            this.col_item_found.FieldName = "_item_found";
            this.col_item_found.Name = "col_item_found";
            this.col_item_found.OptionsColumn.AllowShowHide = false;
            // 
            // panel_head
            // 
            this.panel_head.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_head.Controls.Add(this.label_document_detail);
            this.panel_head.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_head.Location = new System.Drawing.Point(10, 10);
            this.panel_head.Name = "panel_head";
            this.panel_head.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.panel_head.Size = new System.Drawing.Size(780, 76);
            this.panel_head.TabIndex = 3;
            // 
            // label_document_detail
            // 
            this.label_document_detail.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_document_detail.Appearance.Options.UseFont = true;
            this.label_document_detail.Appearance.Options.UseTextOptions = true;
            this.label_document_detail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label_document_detail.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_document_detail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.label_document_detail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_document_detail.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_document_detail.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.label_document_detail.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.label_document_detail.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.label_document_detail.Location = new System.Drawing.Point(0, 6);
            this.label_document_detail.Margin = new System.Windows.Forms.Padding(0);
            this.label_document_detail.Name = "label_document_detail";
            this.label_document_detail.Size = new System.Drawing.Size(472, 64);
            this.label_document_detail.TabIndex = 23;
            this.label_document_detail.Text = "Փաստաթուղթ";
            this.label_document_detail.UseMnemonic = false;
            // 
            // imageCollection_icons
            // 
            this.imageCollection_icons.ImageSize = new System.Drawing.Size(12, 12);
            this.imageCollection_icons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_icons.ImageStream")));
            this.imageCollection_icons.Images.SetKeyName(0, "back");
            // 
            // chkbox_
            // 
            this.chkbox_.AutoHeight = false;
            this.chkbox_.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            this.chkbox_.ImageOptions.SvgImageChecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("chkbox_.ImageOptions.SvgImageChecked")));
            this.chkbox_.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.chkbox_.Name = "chkbox_";
            // 
            // treeListColumn_cheque_
            // 
            this.treeListColumn_cheque_.Caption = "Կցել չեկին";
            this.treeListColumn_cheque_.FieldName = "item.code";
            this.treeListColumn_cheque_.Name = "treeListColumn_cheque_";
            // 
            // table
            // 
            this.table.ColumnCount = 1;
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.table.Controls.Add(this.textEdit_barcode, 0, 0);
            this.table.Dock = System.Windows.Forms.DockStyle.Top;
            this.table.Location = new System.Drawing.Point(10, 86);
            this.table.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.table.Name = "table";
            this.table.Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.table.RowCount = 1;
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table.Size = new System.Drawing.Size(780, 42);
            this.table.TabIndex = 3;
            // 
            // textEdit_barcode
            // 
            this.textEdit_barcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_barcode.Location = new System.Drawing.Point(0, 5);
            this.textEdit_barcode.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.textEdit_barcode.Name = "textEdit_barcode";
            this.textEdit_barcode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textEdit_barcode.Properties.Appearance.Options.UseFont = true;
            this.textEdit_barcode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.textEdit_barcode.Properties.EditValueChangedDelay = 700;
            this.textEdit_barcode.Size = new System.Drawing.Size(775, 32);
            this.textEdit_barcode.TabIndex = 0;
            this.textEdit_barcode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TextEdit_barcode_ButtonClick);
            this.textEdit_barcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextEdit_barcode_KeyPress);
            // 
            // simpleButton_print
            // 
            this.simpleButton_print.AllowFocus = false;
            this.simpleButton_print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_print.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.simpleButton_print.Appearance.Options.UseFont = true;
            this.simpleButton_print.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.simpleButton_print.ImageOptions.ImageIndex = 13;
            this.simpleButton_print.ImageOptions.ImageList = this.imageList16x16;
            this.simpleButton_print.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.simpleButton_print.Location = new System.Drawing.Point(15, 0);
            this.simpleButton_print.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton_print.Name = "simpleButton_print";
            this.simpleButton_print.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton_print.Size = new System.Drawing.Size(64, 64);
            this.simpleButton_print.TabIndex = 3;
            this.simpleButton_print.ToolTip = "Տպել";
            this.simpleButton_print.Click += new System.EventHandler(this.SimpleButton_print_Click);
            // 
            // imageList16x16
            // 
            this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16x16.ImageStream")));
            this.imageList16x16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList16x16.Images.SetKeyName(0, "refresh");
            this.imageList16x16.Images.SetKeyName(1, "user");
            this.imageList16x16.Images.SetKeyName(2, "method");
            this.imageList16x16.Images.SetKeyName(3, "controller");
            this.imageList16x16.Images.SetKeyName(4, "api");
            this.imageList16x16.Images.SetKeyName(5, "find");
            this.imageList16x16.Images.SetKeyName(6, "reconection");
            this.imageList16x16.Images.SetKeyName(7, "pdf");
            this.imageList16x16.Images.SetKeyName(8, "api-resp");
            this.imageList16x16.Images.SetKeyName(9, "error");
            this.imageList16x16.Images.SetKeyName(10, "type");
            this.imageList16x16.Images.SetKeyName(11, "text");
            this.imageList16x16.Images.SetKeyName(12, "date");
            this.imageList16x16.Images.SetKeyName(13, "upload");
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.simpleButton_print);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_buttons.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.panel_buttons.Location = new System.Drawing.Point(706, 128);
            this.panel_buttons.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Padding = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.panel_buttons.Size = new System.Drawing.Size(84, 254);
            this.panel_buttons.TabIndex = 5;
            // 
            // frm_cheque_doc_order_delivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_cheque_doc_order_delivery";
            this.Text = "Մուծել պատվերի փաստաթուղթ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_FormClosing);
            this.Load += new System.EventHandler(this.F_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_badget)).EndInit();
            this.panel_badget.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.glv_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_head)).EndInit();
            this.panel_head.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_icons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkbox_)).EndInit();
            this.table.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_barcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_buttons)).EndInit();
            this.panel_buttons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.ImageCollection imageCollection_icons;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkbox_;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_cheque_;
        private DevExpress.XtraEditors.PanelControl panel_badget;
        private DevExpress.XtraGrid.GridControl glv_;
        private DevExpress.XtraGrid.Views.Grid.GridView grv_;
        private DevExpress.XtraGrid.Columns.GridColumn col_code;
        private DevExpress.XtraGrid.Columns.GridColumn col_item_name;
        private DevExpress.XtraGrid.Columns.GridColumn col_base_unit_price;
        private DevExpress.XtraGrid.Columns.GridColumn col_base_total_price;
        private DevExpress.XtraGrid.Columns.GridColumn col_item_quantity;
        private DevExpress.Utils.Layout.StackPanel panel_buttons;
        private System.Windows.Forms.TableLayoutPanel table;
        private DevExpress.XtraEditors.ButtonEdit textEdit_barcode;
        private System.Windows.Forms.ImageList imageList16x16;
        private DevExpress.XtraGrid.Columns.GridColumn col_id;
        private DevExpress.XtraGrid.Columns.GridColumn col_opr_id;
        private DevExpress.XtraEditors.PanelControl panel_head;
        private DevExpress.XtraEditors.LabelControl label_document_detail;
        private DevExpress.XtraGrid.Columns.GridColumn col_item_found;
        private DevExpress.XtraGrid.Columns.GridColumn col_barcode;
        private DevExpress.XtraEditors.SimpleButton simpleButton_print;
        private DevExpress.XtraGrid.Columns.GridColumn col_supplier;
    }
}
