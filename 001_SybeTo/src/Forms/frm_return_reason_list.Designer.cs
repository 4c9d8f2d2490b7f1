namespace SybeTo.Forms
{
    partial class frm_return_reason_list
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_return_reason_list));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ReturnReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stack_panel_nav = new DevExpress.Utils.Layout.StackPanel();
            this.btn_upper = new DevExpress.XtraEditors.SimpleButton();
            this.btn_lower = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stack_panel_nav)).BeginInit();
            this.stack_panel_nav.SuspendLayout();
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
            this.btn_ok.Location = new System.Drawing.Point(582, 10);
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(890, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 370);
            this.panel_bottom.Size = new System.Drawing.Size(900, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(746, 10);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.gridControl);
            this.panel_content.Controls.Add(this.stack_panel_nav);
            this.panel_content.Size = new System.Drawing.Size(900, 320);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "image_0");
            this.imageList.Images.SetKeyName(1, "image_1");
            this.imageList.Images.SetKeyName(2, "image_2");
            this.imageList.Images.SetKeyName(3, "image_3");
            this.imageList.Images.SetKeyName(4, "image_4");
            this.imageList.Images.SetKeyName(5, "image_5");
            this.imageList.Images.SetKeyName(6, "image_6");
            this.imageList.Images.SetKeyName(7, "image_7");
            this.imageList.Images.SetKeyName(8, "image_8");
            this.imageList.Images.SetKeyName(9, "image_9");
            this.imageList.Images.SetKeyName(10, "image_10");
            this.imageList.Images.SetKeyName(11, "image_11");
            this.imageList.Images.SetKeyName(12, "image_12");
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(10, 10);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(796, 310);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gridView.Appearance.Row.Options.UseBackColor = true;
            this.gridView.ColumnPanelRowHeight = 30;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ReturnReason,
            this.col_name,
            this.col_description});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView.OptionsMenu.ShowSplitItem = false;
            this.gridView.OptionsView.ShowDetailButtons = false;
            this.gridView.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.RowHeight = 30;
            this.gridView.DoubleClick += new System.EventHandler(this.btn_ok_Click);
            // 
            // ReturnReason
            // 
            this.ReturnReason.Caption = "ID";
            this.ReturnReason.FieldName = "id";
            this.ReturnReason.Name = "ReturnReason";
            this.ReturnReason.OptionsColumn.AllowEdit = false;
            this.ReturnReason.OptionsColumn.AllowShowHide = false;
            // 
            // col_name
            // 
            this.col_name.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.col_name.AppearanceCell.Options.UseFont = true;
            this.col_name.AppearanceCell.Options.UseTextOptions = true;
            this.col_name.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.col_name.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F);
            this.col_name.AppearanceHeader.Options.UseFont = true;
            this.col_name.AppearanceHeader.Options.UseTextOptions = true;
            this.col_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_name.Caption = "Reason";
            this.col_name.FieldName = "name";
            this.col_name.Name = "col_name";
            this.col_name.OptionsColumn.AllowEdit = false;
            this.col_name.Visible = true;
            this.col_name.VisibleIndex = 0;
            // 
            // col_description
            // 
            this.col_description.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.col_description.AppearanceCell.Options.UseFont = true;
            this.col_description.AppearanceCell.Options.UseTextOptions = true;
            this.col_description.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.col_description.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F);
            this.col_description.AppearanceHeader.Options.UseFont = true;
            this.col_description.AppearanceHeader.Options.UseTextOptions = true;
            this.col_description.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_description.Caption = "Description";
            this.col_description.FieldName = "description";
            this.col_description.Name = "col_description";
            this.col_description.OptionsColumn.AllowEdit = false;
            this.col_description.Visible = true;
            this.col_description.VisibleIndex = 1;
            // 
            // stack_panel_nav
            // 
            this.stack_panel_nav.Controls.Add(this.btn_upper);
            this.stack_panel_nav.Controls.Add(this.btn_lower);
            this.stack_panel_nav.Dock = System.Windows.Forms.DockStyle.Right;
            this.stack_panel_nav.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stack_panel_nav.Location = new System.Drawing.Point(806, 10);
            this.stack_panel_nav.Margin = new System.Windows.Forms.Padding(0);
            this.stack_panel_nav.Name = "stack_panel_nav";
            this.stack_panel_nav.Padding = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.stack_panel_nav.Size = new System.Drawing.Size(84, 310);
            this.stack_panel_nav.TabIndex = 6;
            // 
            // btn_upper
            // 
            this.btn_upper.AllowFocus = false;
            this.btn_upper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_upper.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.btn_upper.Appearance.Options.UseFont = true;
            this.btn_upper.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_upper.ImageOptions.ImageIndex = 5;
            this.btn_upper.ImageOptions.ImageList = this.imageList;
            this.btn_upper.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_upper.Location = new System.Drawing.Point(15, 0);
            this.btn_upper.Margin = new System.Windows.Forms.Padding(0);
            this.btn_upper.Name = "btn_upper";
            this.btn_upper.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_upper.ShowToolTips = false;
            this.btn_upper.Size = new System.Drawing.Size(64, 64);
            this.btn_upper.TabIndex = 0;
            this.btn_upper.ToolTip = "Up";
            this.btn_upper.Click += new System.EventHandler(this.btn_upper_Click);
            // 
            // btn_lower
            // 
            this.btn_lower.AllowFocus = false;
            this.btn_lower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_lower.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.btn_lower.Appearance.Options.UseFont = true;
            this.btn_lower.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_lower.ImageOptions.ImageIndex = 3;
            this.btn_lower.ImageOptions.ImageList = this.imageList;
            this.btn_lower.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_lower.Location = new System.Drawing.Point(15, 74);
            this.btn_lower.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.btn_lower.Name = "btn_lower";
            this.btn_lower.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_lower.ShowToolTips = false;
            this.btn_lower.Size = new System.Drawing.Size(64, 64);
            this.btn_lower.TabIndex = 1;
            this.btn_lower.ToolTip = "Down";
            this.btn_lower.Click += new System.EventHandler(this.btn_lower_Click);
            // 
            // frm_return_reason_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 438);
            this.ControlBox = false;
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_return_reason_list";
            this.Text = "Return reasons";
            this.Load += new System.EventHandler(this.frm_return_reason_list_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_return_reason_list_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stack_panel_nav)).EndInit();
            this.stack_panel_nav.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn ReturnReason;
        private DevExpress.XtraGrid.Columns.GridColumn col_name;
        private DevExpress.XtraGrid.Columns.GridColumn col_description;
        private DevExpress.Utils.Layout.StackPanel stack_panel_nav;
        private DevExpress.XtraEditors.SimpleButton btn_upper;
        private DevExpress.XtraEditors.SimpleButton btn_lower;
    }
}
