namespace SybeTo.Forms.rmk
{
    partial class frm_fast_items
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
            this.grid_groups = new DevExpress.XtraGrid.GridControl();
            this.grid_view_groups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_group_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_group_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grid_items = new DevExpress.XtraGrid.GridControl();
            this.grid_view_items = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_item_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_item_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_item_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_price = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_groups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_view_groups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_items)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_view_items)).BeginInit();
            this.SuspendLayout();
            // 
            // page_name
            // 
            this.page_name.Size = new System.Drawing.Size(800, 50);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.grid_items);
            this.panel_content.Controls.Add(this.grid_groups);
            this.panel_content.Size = new System.Drawing.Size(800, 432);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 482);
            this.panel_bottom.Size = new System.Drawing.Size(800, 68);
            // 
            // grid_groups
            // 
            this.grid_groups.Dock = System.Windows.Forms.DockStyle.Left;
            this.grid_groups.Location = new System.Drawing.Point(10, 10);
            this.grid_groups.MainView = this.grid_view_groups;
            this.grid_groups.Name = "grid_groups";
            this.grid_groups.Size = new System.Drawing.Size(240, 422);
            this.grid_groups.TabIndex = 0;
            this.grid_groups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grid_view_groups});
            // 
            // grid_view_groups
            // 
            this.grid_view_groups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_group_id,
            this.col_group_name});
            this.grid_view_groups.GridControl = this.grid_groups;
            this.grid_view_groups.Name = "grid_view_groups";
            this.grid_view_groups.OptionsView.ShowGroupPanel = false;
            this.grid_view_groups.OptionsView.ShowIndicator = false;
            this.grid_view_groups.RowHeight = 40;
            this.grid_view_groups.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grid_view_groups_FocusedRowChanged);
            // 
            // col_group_id
            // 
            this.col_group_id.FieldName = "id";
            this.col_group_id.Name = "col_group_id";
            this.col_group_id.OptionsColumn.AllowEdit = false;
            // 
            // col_group_name
            // 
            this.col_group_name.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.col_group_name.AppearanceCell.Options.UseFont = true;
            this.col_group_name.Caption = "Group";
            this.col_group_name.FieldName = "name";
            this.col_group_name.Name = "col_group_name";
            this.col_group_name.OptionsColumn.AllowEdit = false;
            this.col_group_name.Visible = true;
            this.col_group_name.VisibleIndex = 0;
            // 
            // grid_items
            // 
            this.grid_items.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_items.Location = new System.Drawing.Point(250, 10);
            this.grid_items.MainView = this.grid_view_items;
            this.grid_items.Name = "grid_items";
            this.grid_items.Size = new System.Drawing.Size(540, 422);
            this.grid_items.TabIndex = 1;
            this.grid_items.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grid_view_items});
            // 
            // grid_view_items
            // 
            this.grid_view_items.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_item_id,
            this.col_item_code,
            this.col_item_name,
            this.col_price});
            this.grid_view_items.GridControl = this.grid_items;
            this.grid_view_items.Name = "grid_view_items";
            this.grid_view_items.OptionsView.ShowGroupPanel = false;
            this.grid_view_items.OptionsView.ShowIndicator = false;
            this.grid_view_items.RowHeight = 40;
            this.grid_view_items.DoubleClick += new System.EventHandler(this.grid_view_items_DoubleClick);
            // 
            // col_item_id
            // 
            this.col_item_id.FieldName = "item_id";
            this.col_item_id.Name = "col_item_id";
            this.col_item_id.OptionsColumn.AllowEdit = false;
            // 
            // col_item_code
            // 
            this.col_item_code.Caption = "Code";
            this.col_item_code.FieldName = "item_code";
            this.col_item_code.Name = "col_item_code";
            this.col_item_code.OptionsColumn.AllowEdit = false;
            this.col_item_code.Visible = true;
            this.col_item_code.VisibleIndex = 0;
            this.col_item_code.Width = 80;
            // 
            // col_item_name
            // 
            this.col_item_name.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.col_item_name.AppearanceCell.Options.UseFont = true;
            this.col_item_name.Caption = "Name";
            this.col_item_name.FieldName = "item_name";
            this.col_item_name.Name = "col_item_name";
            this.col_item_name.OptionsColumn.AllowEdit = false;
            this.col_item_name.Visible = true;
            this.col_item_name.VisibleIndex = 1;
            this.col_item_name.Width = 340;
            // 
            // col_price
            // 
            this.col_price.Caption = "Price";
            this.col_price.DisplayFormat.FormatString = "n2";
            this.col_price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_price.FieldName = "price";
            this.col_price.Name = "col_price";
            this.col_price.OptionsColumn.AllowEdit = false;
            this.col_price.Visible = true;
            this.col_price.VisibleIndex = 2;
            this.col_price.Width = 100;
            // 
            // frm_fast_items
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.ControlBox = false;
            this.Name = "frm_fast_items";
            this.Text = "Fast items";
            this.Load += new System.EventHandler(this.frm_fast_items_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_fast_items_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_groups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_view_groups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_items)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_view_items)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grid_groups;
        private DevExpress.XtraGrid.Views.Grid.GridView grid_view_groups;
        private DevExpress.XtraGrid.Columns.GridColumn col_group_id;
        private DevExpress.XtraGrid.Columns.GridColumn col_group_name;
        private DevExpress.XtraGrid.GridControl grid_items;
        private DevExpress.XtraGrid.Views.Grid.GridView grid_view_items;
        private DevExpress.XtraGrid.Columns.GridColumn col_item_id;
        private DevExpress.XtraGrid.Columns.GridColumn col_item_code;
        private DevExpress.XtraGrid.Columns.GridColumn col_item_name;
        private DevExpress.XtraGrid.Columns.GridColumn col_price;
    }
}
