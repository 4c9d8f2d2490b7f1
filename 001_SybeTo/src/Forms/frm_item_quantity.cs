/*
 * Shows, for one item, a read-only grid of per-document quantities fetched from a server through a
 * shared SignalR client, with footer sums. The constructor stores the client and the item id, and
 * puts the item name in the header label. Load hides the OK button, localizes the captions and
 * builds the window title. Load runs before Shown, so the captions are set before Shown starts
 * LoadItemQuantity. LoadItemQuantity requests the rows for the stored item id and the current
 * user. On any failed or empty answer it shows a message and closes the form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;
using SybeTo.Global;
using SybeTo.Models.WelvobexHubClient;
using SybeTo.Models.Retail;
using SybeTo.Persistents.SignalRServer;
using System;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public class frm_item_quantity : frm_base
    {
        /// <summary>
        /// Set once through the private setter in the constructor, and sent as item_id in every
        /// quantity request.
        /// </summary>
        private long item_id;
        public long item_id_
        {
            get { return item_id; }
            private set { item_id = value; }
        }
        /// <summary>
        /// Only the reference is copied here, so reassigning the caller's ref variable after
        /// construction does not change the client this form uses.
        /// </summary>
        private SignalRClient SignalRClient_;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl grid_control;
        private DevExpress.XtraGrid.Views.Grid.GridView grid_view;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chk_edit;
        private DevExpress.Utils.ImageCollection image_collection;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chk_edit_2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tree_list_column;
        private DevExpress.XtraEditors.PanelControl panel_header;
        private DevExpress.XtraEditors.LabelControl lbl_item_name;
        private GridColumn col_date;
        private GridColumn col_sale;
        private GridColumn col_stock;
        private GridColumn col_coupon;
        private GridColumn col_code;

        public frm_item_quantity(ref SignalRClient _SignalRClient, long _item_id, string _item_name)
        {
            InitializeComponent();
            SignalRClient_ = _SignalRClient;
            item_id_ = _item_id;
            lbl_item_name.Text = _item_name;
        }
        private void frm_item_quantity_Load(object sender, EventArgs e)
        {
            btn_ok.Hide();
            page_name.Text = Languages.GetValue("รายการในใบเบิกบิล");
            // For example, page name "A" and item "B" give the title "A - B".
            this.Text = string.Format("{0} - {1}", page_name.Text, lbl_item_name.Text);
            btn_cancel.Text = Languages.GetValue("ปิด");
            col_code.Caption = Languages.GetValue("รหัสใบเบิกบิล");
            col_date.Caption = Languages.GetValue("วันที่");
            col_sale.Caption = Languages.GetValue("ตู้ขาย");
            col_stock.Caption = Languages.GetValue("บิลสต๊อก");
            col_coupon.Caption = Languages.GetValue("คูปอง");
        }
        /// <summary>
        /// A negative Delta (wheel down) focuses the next row, a positive one the previous row, and
        /// zero moves nothing. The open editor is closed first. Marking the event handled stops the
        /// grid's own wheel scrolling from also running.
        /// </summary>
        private void grid_view_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            view.CloseEditor();
            if (e.Delta < 0)
            {
                view.MoveNext();
            }
            else if (e.Delta > 0)
            {
                view.MovePrev();
            }
            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }
        /// <summary>
        /// Shows a progress overlay while waiting. Each failure path (no response, not ok, null
        /// result, bad JSON, null array) shows a message and closes the form without binding data.
        /// </summary>
        private async void LoadItemQuantity()
        {
            var request = default(TcpApiRequest);
            var handle = default(DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle);
            handle = ShowProgressPanel();
            request = new TcpApiRequest
            {
                controller = ApiController.Item,
                method = "ItemQuantity",
                model = new ItemGetQuantityPosIncome()
                {
                    item_id = item_id_,
                    user_id = UserSession.GetCurrentUserId()
                }
            };
            try
            {
                var jSONResult = await SignalRClient_.ApiRequest(request);
                CloseProgressPanel(handle);
                // The overlay is closed as soon as a response arrives. Nulling the handle means
                // the finally block gets null instead of the closed handle. If ApiRequest throws,
                // the finally block still closes the original overlay.
                handle = null;
                if (jSONResult == null)
                {
                    new frm_message("ItemQuantity", this);
                    this.Close();
                    return;
                }
                if (!jSONResult.ok)
                {
                    if (jSONResult.result == null)
                    {
                        new frm_message("ไม่พบรายการสินค้า", this);
                        this.Close();
                        return;
                    }
                    new frm_message(jSONResult.result.ToString(), this);
                    this.Close();
                    return;
                }
                ItemQuantityPosOutcome[] items = null;
                if (jSONResult.result == null)
                {
                    new frm_message("ไม่พบรายการ", this);
                    this.Close();
                    return;
                }
                try
                {
                    // The result is turned back into JSON text and parsed as an array. JSON null
                    // gives a null array, which the check below catches.
                    items = JsonConvert.DeserializeObject<ItemQuantityPosOutcome[]>(jSONResult.result.ToString());
                }
                catch (Exception ex)
                {
                    new frm_message("Error in deserialize data : " + ex.Message, this);
                    this.Close();
                    return;
                }
                if (items == null)
                {
                    new frm_message("Invalid data !!", this);
                    this.Close();
                    return;
                }
                // Wrapping the DataSource change in BeginUpdate/EndUpdate lets the grid redraw
                // once. The footer sums for sale, stock and coupon are then computed from the new
                // array.
                grid_control.BeginUpdate();
                grid_control.DataSource = items;
                grid_control.EndUpdate();
            }
            finally
            {
                CloseProgressPanel(handle);
            }
        }
        private void frm_item_quantity_Shown(object sender, System.EventArgs e)
        {
            // Not awaited, so Shown returns at once while the request runs on the UI context.
            LoadItemQuantity();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Disposes the designer container, which owns image_collection.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_item_quantity));
            this.grid_control = new DevExpress.XtraGrid.GridControl();
            this.grid_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_date = new GridColumn();
            this.col_code = new GridColumn();
            this.col_sale = new GridColumn();
            this.col_stock = new GridColumn();
            this.col_coupon = new GridColumn();
            this.chk_edit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panel_header = new DevExpress.XtraEditors.PanelControl();
            this.lbl_item_name = new DevExpress.XtraEditors.LabelControl();
            this.image_collection = new DevExpress.Utils.ImageCollection(this.components);
            this.chk_edit_2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tree_list_column = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_control)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_header)).BeginInit();
            this.panel_header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image_collection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_edit_2)).BeginInit();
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
            this.btn_ok.Location = new System.Drawing.Point(284, 10);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(592, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 383);
            this.panel_bottom.Size = new System.Drawing.Size(602, 68);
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
            this.btn_cancel.Location = new System.Drawing.Point(448, 10);
            this.btn_cancel.Text = "ปิด";
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.grid_control);
            this.panel_content.Controls.Add(this.panel_header);
            this.panel_content.Size = new System.Drawing.Size(602, 333);
            // 
            // grid_control
            // 
            this.grid_control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_control.EmbeddedNavigator.Appearance.Options.UseBorderColor = true;
            this.grid_control.Location = new System.Drawing.Point(10, 86);
            this.grid_control.MainView = this.grid_view;
            this.grid_control.Margin = new System.Windows.Forms.Padding(0, 50, 0, 0);
            this.grid_control.Name = "grid_control";
            this.grid_control.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chk_edit});
            this.grid_control.Size = new System.Drawing.Size(582, 247);
            this.grid_control.TabIndex = 0;
            this.grid_control.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grid_view});
            // 
            // grid_view
            // 
            this.grid_view.ActiveFilterEnabled = false;
            this.grid_view.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grid_view.Appearance.HeaderPanel.Options.UseFont = true;
            this.grid_view.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.grid_view.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grid_view.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grid_view.Appearance.Row.Options.UseFont = true;
            this.grid_view.Columns.AddRange(new GridColumn[] {
            this.col_date,
            this.col_code,
            this.col_sale,
            this.col_stock,
            this.col_coupon});
            this.grid_view.GridControl = this.grid_control;
            this.grid_view.Name = "grid_view";
            this.grid_view.OptionsBehavior.Editable = false;
            this.grid_view.OptionsCustomization.AllowColumnMoving = false;
            this.grid_view.OptionsCustomization.AllowFilter = false;
            this.grid_view.OptionsCustomization.AllowGroup = false;
            this.grid_view.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.grid_view.OptionsCustomization.AllowQuickHideColumns = false;
            this.grid_view.OptionsCustomization.AllowSort = false;
            this.grid_view.OptionsImageLoad.AnimationType = DevExpress.Utils.ImageContentAnimationType.Slide;
            this.grid_view.OptionsImageLoad.AsyncLoad = true;
            this.grid_view.OptionsMenu.EnableFooterMenu = false;
            this.grid_view.OptionsSelection.MultiSelect = true;
            this.grid_view.OptionsView.EnableAppearanceEvenRow = true;
            this.grid_view.OptionsView.ShowFooter = true;
            this.grid_view.OptionsView.ShowGroupPanel = false;
            this.grid_view.OptionsView.ShowIndicator = false;
            this.grid_view.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
            this.grid_view.RowHeight = 30;
            this.grid_view.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.grid_view_MouseWheel);
            // 
            // col_date
            // 
            this.col_date.Caption = "วันที่";
            this.col_date.FieldName = "date";
            this.col_date.Name = "col_date";
            this.col_date.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // col_code
            // 
            this.col_code.Caption = "รหัสใบเบิกบิล";
            this.col_code.FieldName = "code";
            this.col_code.Name = "col_code";
            this.col_code.OptionsColumn.ShowInExpressionEditor = false;
            this.col_code.Visible = true;
            this.col_code.VisibleIndex = 0;
            this.col_code.Width = 198;
            // 
            // col_sale
            // 
            this.col_sale.Caption = "ตู้ขาย";
            this.col_sale.CustomizationCaption = "ตู้ขาย";
            this.col_sale.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_sale.FieldName = "quantity_sale";
            this.col_sale.Name = "col_sale";
            this.col_sale.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "quantity_sale", "{0}")});
            this.col_sale.Visible = true;
            this.col_sale.VisibleIndex = 1;
            this.col_sale.Width = 85;
            // 
            // col_stock
            // 
            this.col_stock.Caption = "บิลสต๊อก";
            this.col_stock.DisplayFormat.FormatString = "n2";
            this.col_stock.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_stock.FieldName = "quantity_stock";
            this.col_stock.Name = "col_stock";
            this.col_stock.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "quantity_stock", "{0:n2}")});
            this.col_stock.Visible = true;
            this.col_stock.VisibleIndex = 2;
            this.col_stock.Width = 85;
            // 
            // col_coupon
            // 
            this.col_coupon.Caption = "คูปอง";
            this.col_coupon.DisplayFormat.FormatString = "n2";
            this.col_coupon.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_coupon.FieldName = "quantity_coupon";
            this.col_coupon.Name = "col_coupon";
            this.col_coupon.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "quantity_coupon", "{0:n2}")});
            this.col_coupon.Visible = true;
            this.col_coupon.VisibleIndex = 3;
            this.col_coupon.Width = 93;
            // 
            // chk_edit
            // 
            this.chk_edit.AutoHeight = false;
            this.chk_edit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.chk_edit.ImageOptions.SvgImageChecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("chk_edit.ImageOptions.SvgImageChecked")));
            this.chk_edit.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.chk_edit.Name = "chk_edit";
            // 
            // panel_header
            // 
            this.panel_header.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_header.Controls.Add(this.lbl_item_name);
            this.panel_header.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_header.Location = new System.Drawing.Point(10, 10);
            this.panel_header.Name = "panel_header";
            this.panel_header.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.panel_header.Size = new System.Drawing.Size(582, 76);
            this.panel_header.TabIndex = 4;
            // 
            // lbl_item_name
            // 
            this.lbl_item_name.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_item_name.Appearance.Options.UseFont = true;
            this.lbl_item_name.Appearance.Options.UseTextOptions = true;
            this.lbl_item_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_item_name.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lbl_item_name.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbl_item_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_item_name.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_item_name.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lbl_item_name.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_item_name.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lbl_item_name.Location = new System.Drawing.Point(0, 6);
            this.lbl_item_name.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_item_name.Name = "lbl_item_name";
            this.lbl_item_name.Size = new System.Drawing.Size(472, 64);
            this.lbl_item_name.TabIndex = 22;
            this.lbl_item_name.Text = "ชื่อสินค้า";
            this.lbl_item_name.UseMnemonic = false;
            // 
            // image_collection
            // 
            this.image_collection.ImageSize = new System.Drawing.Size(12, 12);
            this.image_collection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image_collection.ImageStream")));
            this.image_collection.Images.SetKeyName(0, "item");
            // 
            // chk_edit_2
            // 
            this.chk_edit_2.AutoHeight = false;
            this.chk_edit_2.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.chk_edit_2.ImageOptions.SvgImageChecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("chk_edit_2.ImageOptions.SvgImageChecked")));
            this.chk_edit_2.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.chk_edit_2.Name = "chk_edit_2";
            // 
            // tree_list_column
            // 
            this.tree_list_column.Caption = "ชื่อ";
            this.tree_list_column.FieldName = "name";
            this.tree_list_column.Name = "tree_list_column";
            // 
            // frm_item_quantity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 451);
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_item_quantity";
            this.Text = "รายการในใบเบิกบิล";
            this.Load += new System.EventHandler(this.frm_item_quantity_Load);
            this.Shown += new System.EventHandler(this.frm_item_quantity_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_control)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_view)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_header)).EndInit();
            this.panel_header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.image_collection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_edit_2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
