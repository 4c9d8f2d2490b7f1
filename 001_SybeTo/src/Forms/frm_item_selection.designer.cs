using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace SybeTo.Forms
{
    partial class frm_item_selection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_item_selection));
            grd_item = new DevExpress.XtraGrid.GridControl();
            xgv_items = new DevExpress.XtraGrid.Views.Grid.GridView();
            itemid = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            Search = new DevExpress.XtraGrid.Columns.GridColumn();
            Qty = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            Qty_Button = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            use_imei = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            panel3 = new DevExpress.XtraEditors.PanelControl();
            imageCollection2 = new DevExpress.Utils.ImageCollection(components);
            repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            imageList = new System.Windows.Forms.ImageList(components);
            panel2 = new DevExpress.XtraEditors.PanelControl();
            trl_group_tree = new DevExpress.XtraTreeList.TreeList();
            treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            trl_group_tree_item_group_id = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            xsbt_up = new DevExpress.XtraEditors.SimpleButton();
            xsbt_down = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)panel_bottom).BeginInit();
            ((DevExpress.Utils.Layout.XtraLayoutPanelBase)panel_bottom).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panel_content).BeginInit();
            panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grd_item).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xgv_items).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Qty_Button).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panel3).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)imageCollection2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panel2).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trl_group_tree).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // btn_ok
            // 
            btn_ok.Appearance.BackColor = Color.ForestGreen;
            btn_ok.Appearance.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold);
            btn_ok.Appearance.ForeColor = Color.White;
            btn_ok.Appearance.Options.UseBackColor = true;
            btn_ok.Appearance.Options.UseFont = true;
            btn_ok.Appearance.Options.UseForeColor = true;
            btn_ok.AppearanceDisabled.BackColor = Color.ForestGreen;
            btn_ok.AppearanceDisabled.Options.UseBackColor = true;
            btn_ok.AppearanceHovered.BackColor = Color.ForestGreen;
            btn_ok.AppearanceHovered.Options.UseBackColor = true;
            btn_ok.AppearancePressed.BackColor = Color.ForestGreen;
            btn_ok.AppearancePressed.Options.UseBackColor = true;
            btn_ok.Location = new Point(732, 10);
            btn_ok.Click += new EventHandler(SelectItem_Button_Click);
            // 
            // page_name
            // 
            page_name.Appearance.Font = new Font("Microsoft Sans Serif", 18F);
            page_name.Appearance.Options.UseFont = true;
            page_name.Size = new Size(1040, 50);
            // 
            // panel_bottom
            // 
            panel_bottom.Location = new Point(0, 544);
            panel_bottom.Size = new Size(1050, 68);
            // 
            // btn_cancel
            // 
            btn_cancel.Appearance.BackColor = Color.Firebrick;
            btn_cancel.Appearance.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btn_cancel.Appearance.ForeColor = Color.White;
            btn_cancel.Appearance.Options.UseBackColor = true;
            btn_cancel.Appearance.Options.UseFont = true;
            btn_cancel.Appearance.Options.UseForeColor = true;
            btn_cancel.AppearanceDisabled.BackColor = Color.Firebrick;
            btn_cancel.AppearanceDisabled.ForeColor = Color.White;
            btn_cancel.AppearanceDisabled.Options.UseBackColor = true;
            btn_cancel.AppearanceDisabled.Options.UseForeColor = true;
            btn_cancel.AppearanceHovered.BackColor = Color.Firebrick;
            btn_cancel.AppearanceHovered.Options.UseBackColor = true;
            btn_cancel.AppearancePressed.BackColor = Color.Firebrick;
            btn_cancel.AppearancePressed.Options.UseBackColor = true;
            btn_cancel.Location = new Point(896, 10);
            // 
            // panel_content
            // 
            panel_content.Controls.Add(panel3);
            panel_content.Controls.Add(stackPanel1);
            panel_content.Controls.Add(panel2);
            panel_content.Size = new Size(1050, 494);
            // 
            // grd_item
            // 
            grd_item.Dock = DockStyle.Fill;
            grd_item.EmbeddedNavigator.Appearance.Options.UseBorderColor = true;
            grd_item.Location = new Point(6, 0);
            grd_item.MainView = xgv_items;
            grd_item.Margin = new Padding(0);
            grd_item.Name = "grd_item";
            grd_item.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit1, Qty_Button });
            grd_item.Size = new Size(642, 478);
            grd_item.TabIndex = 0;
            grd_item.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { xgv_items });
            // 
            // xgv_items
            // 
            xgv_items.ActiveFilterEnabled = false;
            xgv_items.Appearance.HeaderPanel.Font = new Font("Microsoft Sans Serif", 12F);
            xgv_items.Appearance.HeaderPanel.Options.UseFont = true;
            xgv_items.Appearance.Row.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            xgv_items.Appearance.Row.Options.UseFont = true;
            xgv_items.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { itemid, gridColumn1, gridColumn13, gridColumn2, gridColumn5, Search, Qty, gridColumn15, gridColumn14, gridColumn11, gridColumn12, gridColumn7, gridColumn8, gridColumn9, gridColumn10, use_imei });
            xgv_items.GridControl = grd_item;
            xgv_items.Name = "xgv_items";
            xgv_items.OptionsCustomization.AllowFilter = false;
            xgv_items.OptionsCustomization.AllowGroup = false;
            xgv_items.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            xgv_items.OptionsCustomization.AllowQuickHideColumns = false;
            xgv_items.OptionsCustomization.AllowSort = false;
            xgv_items.OptionsCustomization.CustomizationFormSearchBoxVisible = true;
            xgv_items.OptionsImageLoad.AnimationType = DevExpress.Utils.ImageContentAnimationType.Push;
            xgv_items.OptionsImageLoad.AsyncLoad = true;
            xgv_items.OptionsMenu.EnableFooterMenu = false;
            xgv_items.OptionsMenu.EnableGroupPanelMenu = false;
            xgv_items.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            xgv_items.OptionsMenu.ShowAutoFilterRowItem = false;
            xgv_items.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            xgv_items.OptionsMenu.ShowGroupSortSummaryItems = false;
            xgv_items.OptionsMenu.ShowSplitItem = false;
            xgv_items.OptionsSelection.MultiSelect = true;
            xgv_items.OptionsView.EnableAppearanceEvenRow = true;
            xgv_items.OptionsView.ShowFooter = true;
            xgv_items.OptionsView.ShowGroupPanel = false;
            xgv_items.OptionsView.ShowIndicator = false;
            xgv_items.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
            xgv_items.RowHeight = 30;
            xgv_items.MouseWheel += new MouseEventHandler(frm_item_selection_MouseWheel);
            xgv_items.DoubleClick += new EventHandler(xgv_items_DoubleClick);
            // 
            // itemid
            // 
            itemid.AppearanceCell.Options.UseTextOptions = true;
            itemid.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            itemid.AppearanceHeader.Options.UseTextOptions = true;
            itemid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            itemid.Caption = "NO.";
            itemid.FieldName = "item_id";
            itemid.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            itemid.Name = "itemid";
            itemid.OptionsColumn.AllowEdit = false;
            itemid.OptionsColumn.AllowShowHide = false;
            itemid.OptionsColumn.FixedWidth = true;
            itemid.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "item_id", "Sum={0:n2}") });
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.Caption = "the No.";
            gridColumn1.DisplayFormat.FormatString = "n2";
            gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn1.FieldName = "row_no";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.AllowEdit = false;
            gridColumn1.OptionsColumn.AllowSize = false;
            gridColumn1.OptionsColumn.ShowInExpressionEditor = false;
            gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "row_no", "アイテム数： {0}個") });
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 72;
            // 
            // gridColumn13
            // 
            gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn13.Caption = "Barcode";
            gridColumn13.FieldName = "barcode";
            gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "the name of Items";
            gridColumn2.FieldName = "item_name";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.AllowEdit = false;
            gridColumn2.OptionsColumn.ShowInExpressionEditor = false;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 293;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.Caption = "the Units";
            gridColumn5.FieldName = "unit_name";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.AllowEdit = false;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 2;
            gridColumn5.Width = 72;
            // 
            // Search
            // 
            Search.AppearanceCell.Options.UseTextOptions = true;
            Search.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Search.AppearanceHeader.Options.UseTextOptions = true;
            Search.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Search.Caption = "Search";
            Search.FieldName = "Search";
            Search.Name = "Search";
            Search.OptionsColumn.AllowEdit = false;
            Search.OptionsColumn.AllowShowHide = false;
            // 
            // Qty
            // 
            Qty.AppearanceCell.Options.UseTextOptions = true;
            Qty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Qty.AppearanceHeader.Options.UseTextOptions = true;
            Qty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Qty.Caption = "Qty.";
            Qty.FieldName = "Qty";
            Qty.Name = "Qty";
            Qty.OptionsColumn.AllowEdit = false;
            Qty.OptionsColumn.AllowShowHide = false;
            // 
            // gridColumn15
            // 
            gridColumn15.AppearanceCell.Options.UseTextOptions = true;
            gridColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn15.Caption = "　　Qty.　　";
            gridColumn15.ColumnEdit = Qty_Button;
            gridColumn15.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            gridColumn15.Name = "gridColumn15";
            gridColumn15.OptionsColumn.AllowShowHide = false;
            gridColumn15.OptionsColumn.AllowSize = false;
            gridColumn15.OptionsColumn.ShowCaption = false;
            gridColumn15.ToolTip = "LOOKUP";
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 4;
            // 
            // Qty_Button
            // 
            Qty_Button.AutoHeight = false;
            Qty_Button.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) });
            Qty_Button.Name = "Qty_Button";
            Qty_Button.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Qty_Button.Click += new EventHandler(Qty_Button_Click);
            // 
            // gridColumn14
            // 
            gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn14.Caption = "stock";
            gridColumn14.DisplayFormat.FormatString = "0";
            gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn14.FieldName = "stock";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.OptionsColumn.AllowEdit = false;
            gridColumn14.OptionsColumn.ReadOnly = true;
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 3;
            // 
            // gridColumn11
            // 
            gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn11.Caption = "price";
            gridColumn11.FieldName = "price";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            gridColumn11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn12
            // 
            gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.Caption = "the group";
            gridColumn12.FieldName = "group_name";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            gridColumn12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.Caption = "the detail";
            gridColumn7.FieldName = "detail";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            gridColumn7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn8.Caption = "the tax";
            gridColumn8.FieldName = "tax";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            gridColumn8.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.Caption = "the type of item ";
            gridColumn9.FieldName = "sales_category_name";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            gridColumn9.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.Caption = "the place to put";
            gridColumn10.FieldName = "showcase_name";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            gridColumn10.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // use_imei
            // 
            use_imei.AppearanceCell.Options.UseTextOptions = true;
            use_imei.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            use_imei.AppearanceHeader.Options.UseTextOptions = true;
            use_imei.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            use_imei.Caption = "gridColumn16";
            use_imei.FieldName = "use_imei";
            use_imei.Name = "use_imei";
            use_imei.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            use_imei.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemCheckEdit1
            // 
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            repositoryItemCheckEdit1.ImageOptions.SvgImageChecked = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("repositoryItemCheckEdit1.ImageOptions.SvgImageChecked");
            repositoryItemCheckEdit1.ImageOptions.SvgImageSize = new Size(16, 16);
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // panel3
            // 
            panel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel3.Controls.Add(grd_item);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(302, 10);
            panel3.Margin = new Padding(0);
            panel3.Name = "panel3";
            panel3.Padding = new Padding(6, 0, 6, 6);
            panel3.Size = new Size(654, 484);
            panel3.TabIndex = 2;
            // 
            // imageCollection2
            // 
            imageCollection2.ImageSize = new Size(12, 12);
            imageCollection2.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imageCollection2.ImageStream");
            imageCollection2.Images.SetKeyName(0, "test.png");
            // 
            // repositoryItemCheckEdit2
            // 
            repositoryItemCheckEdit2.AutoHeight = false;
            repositoryItemCheckEdit2.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            repositoryItemCheckEdit2.ImageOptions.SvgImageChecked = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("repositoryItemCheckEdit2.ImageOptions.SvgImageChecked");
            repositoryItemCheckEdit2.ImageOptions.SvgImageSize = new Size(16, 16);
            repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // treeListColumn1
            // 
            treeListColumn1.Caption = "the name";
            treeListColumn1.FieldName = "item_group_id";
            treeListColumn1.Name = "treeListColumn1";
            // 
            // imageList
            // 
            imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, "arrow_down.png");
            imageList.Images.SetKeyName(1, "arrow_order.png");
            imageList.Images.SetKeyName(2, "booking.png");
            imageList.Images.SetKeyName(3, "button_refresh.png");
            imageList.Images.SetKeyName(4, "comment2_plus.png");
            imageList.Images.SetKeyName(5, "arrow_up.png");
            imageList.Images.SetKeyName(6, "new_resize.png");
            imageList.Images.SetKeyName(7, "advantage_up.ico");
            imageList.Images.SetKeyName(8, "basket_remove.png");
            imageList.Images.SetKeyName(9, "cross.png");
            imageList.Images.SetKeyName(10, "comment_edit.png");
            imageList.Images.SetKeyName(11, "sc-print16x16.gif");
            imageList.Images.SetKeyName(12, "arrow-ds.ico");
            imageList.Images.SetKeyName(13, "printer_edit.png");
            // 
            // panel2
            // 
            panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel2.Controls.Add(trl_group_tree);
            panel2.Dock = DockStyle.Left;
            panel2.Location = new Point(10, 10);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(6);
            panel2.Size = new Size(292, 484);
            panel2.TabIndex = 5;
            // 
            // trl_group_tree
            // 
            trl_group_tree.Appearance.BandPanel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.BandPanel.Options.UseFont = true;
            trl_group_tree.Appearance.Caption.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.Caption.Options.UseFont = true;
            trl_group_tree.Appearance.CustomizationFormHint.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.CustomizationFormHint.Options.UseFont = true;
            trl_group_tree.Appearance.EvenRow.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.EvenRow.Options.UseFont = true;
            trl_group_tree.Appearance.FilterPanel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.FilterPanel.Options.UseFont = true;
            trl_group_tree.Appearance.FocusedCell.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.FocusedCell.Options.UseFont = true;
            trl_group_tree.Appearance.FocusedRow.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.FocusedRow.Options.UseFont = true;
            trl_group_tree.Appearance.HeaderPanel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.HeaderPanel.Options.UseFont = true;
            trl_group_tree.Appearance.HideSelectionRow.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.HideSelectionRow.Options.UseFont = true;
            trl_group_tree.Appearance.HotTrackedRow.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.HotTrackedRow.Options.UseFont = true;
            trl_group_tree.Appearance.OddRow.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.OddRow.Options.UseFont = true;
            trl_group_tree.Appearance.Preview.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.Preview.Options.UseFont = true;
            trl_group_tree.Appearance.Row.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.Row.Options.UseFont = true;
            trl_group_tree.Appearance.SelectedRow.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.Appearance.SelectedRow.Options.UseFont = true;
            trl_group_tree.Appearance.TopNewRow.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            trl_group_tree.Appearance.TopNewRow.Options.UseFont = true;
            trl_group_tree.AppearancePrint.Row.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.AppearancePrint.Row.Options.UseFont = true;
            trl_group_tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn3, trl_group_tree_item_group_id, treeListColumn4 });
            trl_group_tree.ColumnsImageList = imageCollection2;
            trl_group_tree.Dock = DockStyle.Fill;
            trl_group_tree.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            trl_group_tree.KeyFieldName = "item_group_id";
            trl_group_tree.Location = new Point(6, 6);
            trl_group_tree.Margin = new Padding(0, 50, 0, 0);
            trl_group_tree.Name = "trl_group_tree";
            trl_group_tree.BeginUnboundLoad();
            trl_group_tree.AppendNode(new object[] { "Test 1", null, 0 }, -1);
            trl_group_tree.AppendNode(new object[3], 0);
            trl_group_tree.AppendNode(new object[] { "Test 2", null, 0 }, -1);
            trl_group_tree.EndUnboundLoad();
            trl_group_tree.OptionsBehavior.Editable = false;
            trl_group_tree.OptionsBehavior.PopulateServiceColumns = true;
            trl_group_tree.OptionsCustomization.AllowBandMoving = false;
            trl_group_tree.OptionsCustomization.AllowBandResizing = false;
            trl_group_tree.OptionsCustomization.AllowColumnMoving = false;
            trl_group_tree.OptionsCustomization.AllowColumnResizing = false;
            trl_group_tree.OptionsCustomization.AllowQuickHideColumns = false;
            trl_group_tree.OptionsCustomization.AllowSort = false;
            trl_group_tree.OptionsCustomization.ShowBandsInCustomizationForm = false;
            trl_group_tree.OptionsFind.AllowFindPanel = false;
            trl_group_tree.OptionsFind.ClearFindOnClose = false;
            trl_group_tree.OptionsLayout.AddNewColumns = false;
            trl_group_tree.OptionsMenu.EnableColumnMenu = false;
            trl_group_tree.OptionsMenu.EnableFooterMenu = false;
            trl_group_tree.OptionsMenu.ShowAutoFilterRowItem = false;
            trl_group_tree.OptionsSelection.SelectNodesOnRightClick = true;
            trl_group_tree.OptionsView.AutoWidth = false;
            trl_group_tree.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            trl_group_tree.OptionsView.ShowColumns = false;
            trl_group_tree.OptionsView.ShowHierarchyIndentationLines = DevExpress.Utils.DefaultBoolean.True;
            trl_group_tree.OptionsView.ShowHorzLines = false;
            trl_group_tree.OptionsView.ShowIndicator = false;
            trl_group_tree.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            trl_group_tree.OptionsView.ShowVertLines = false;
            trl_group_tree.ParentFieldName = "parent_item_group_id";
            trl_group_tree.Size = new Size(280, 472);
            trl_group_tree.StateImageList = imageCollection2;
            trl_group_tree.TabIndex = 1;
            trl_group_tree.GetStateImage += new GetStateImageEventHandler(trl_group_tree_GetStateImage);
            trl_group_tree.FocusedNodeChanged += new FocusedNodeChangedEventHandler(trl_group_tree_FocusedNodeChanged);
            // 
            // treeListColumn3
            // 
            treeListColumn3.Caption = "GROUP NAME";
            treeListColumn3.FieldName = "group_name";
            treeListColumn3.ImageOptions.ImageIndex = 0;
            treeListColumn3.MinWidth = 16;
            treeListColumn3.Name = "treeListColumn3";
            treeListColumn3.Visible = true;
            treeListColumn3.VisibleIndex = 0;
            treeListColumn3.Width = 200;
            // 
            // trl_group_tree_item_group_id
            // 
            trl_group_tree_item_group_id.Caption = "HD";
            trl_group_tree_item_group_id.FieldName = "item_group_id";
            trl_group_tree_item_group_id.Name = "trl_group_tree_item_group_id";
            // 
            // treeListColumn4
            // 
            treeListColumn4.Caption = "PRIMARY";
            treeListColumn4.FieldName = "parent_item_group_id";
            treeListColumn4.Name = "treeListColumn4";
            // 
            // stackPanel1
            // 
            stackPanel1.Controls.Add(xsbt_up);
            stackPanel1.Controls.Add(xsbt_down);
            stackPanel1.Dock = DockStyle.Right;
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel1.Location = new Point(956, 10);
            stackPanel1.Margin = new Padding(0);
            stackPanel1.Name = "stackPanel1";
            stackPanel1.Padding = new Padding(10, 0, 0, 10);
            stackPanel1.Size = new Size(84, 484);
            stackPanel1.TabIndex = 5;
            // 
            // xsbt_up
            // 
            xsbt_up.AllowFocus = false;
            xsbt_up.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            xsbt_up.Appearance.Font = new Font("Microsoft Sans Serif", 22F, FontStyle.Bold);
            xsbt_up.Appearance.Options.UseFont = true;
            xsbt_up.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            xsbt_up.ImageOptions.ImageIndex = 5;
            xsbt_up.ImageOptions.ImageList = imageList;
            xsbt_up.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            xsbt_up.Location = new Point(15, 0);
            xsbt_up.Margin = new Padding(0);
            xsbt_up.Name = "xsbt_up";
            xsbt_up.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            xsbt_up.ShowToolTips = false;
            xsbt_up.Size = new Size(64, 64);
            xsbt_up.TabIndex = 0;
            xsbt_up.ToolTip = "UP";
            xsbt_up.Click += new EventHandler(xsbt_up_Click);
            // 
            // xsbt_down
            // 
            xsbt_down.AllowFocus = false;
            xsbt_down.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            xsbt_down.Appearance.Font = new Font("Microsoft Sans Serif", 22F, FontStyle.Bold);
            xsbt_down.Appearance.Options.UseFont = true;
            xsbt_down.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            xsbt_down.ImageOptions.ImageIndex = 3;
            xsbt_down.ImageOptions.ImageList = imageList;
            xsbt_down.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            xsbt_down.Location = new Point(15, 74);
            xsbt_down.Margin = new Padding(0, 10, 0, 0);
            xsbt_down.Name = "xsbt_down";
            xsbt_down.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            xsbt_down.ShowToolTips = false;
            xsbt_down.Size = new Size(64, 64);
            xsbt_down.TabIndex = 1;
            xsbt_down.ToolTip = "DOWN";
            xsbt_down.Click += new EventHandler(xsbt_down_Click);
            // 
            // frm_item_selection
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1050, 612);
            IconOptions.ShowIcon = false;
            Name = "frm_item_selection";
            Text = "frm_item_selection";
            FormClosing += new FormClosingEventHandler(frm_item_selection_FormClosing);
            FormClosed += new FormClosedEventHandler(frm_item_selection_FormClosed);
            Load += new EventHandler(frm_item_selection_Load);
            Shown += new EventHandler(frm_item_selection_Shown);
            ((System.ComponentModel.ISupportInitialize)panel_bottom).EndInit();
            ((DevExpress.Utils.Layout.XtraLayoutPanelBase)panel_bottom).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panel_content).EndInit();
            panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grd_item).EndInit();
            ((System.ComponentModel.ISupportInitialize)xgv_items).EndInit();
            ((System.ComponentModel.ISupportInitialize)Qty_Button).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)panel3).EndInit();
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)imageCollection2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)panel2).EndInit();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)trl_group_tree).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).EndInit();
            stackPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl grd_item;
        private DevExpress.XtraGrid.Views.Grid.GridView xgv_items;
        private DevExpress.XtraGrid.Columns.GridColumn itemid;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn Search;
        private DevExpress.XtraEditors.PanelControl panel2;
        private DevExpress.XtraGrid.Columns.GridColumn Qty;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit Qty_Button;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn use_imei;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.PanelControl panel3;
        private DevExpress.XtraTreeList.TreeList trl_group_tree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn trl_group_tree_item_group_id;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton xsbt_up;
        private DevExpress.XtraEditors.SimpleButton xsbt_down;
    }
}
