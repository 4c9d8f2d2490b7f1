namespace SybeTo.Forms
{
    partial class frm_price_type_list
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_price_type_list));
            this.image_list = new System.Windows.Forms.ImageList(this.components);
            this.grid_ctrl = new DevExpress.XtraGrid.GridControl();
            this.grid_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stack_panel = new DevExpress.Utils.Layout.StackPanel();
            this.btn_scrollup = new DevExpress.XtraEditors.SimpleButton();
            this.btn_scrolldown = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_ctrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stack_panel)).BeginInit();
            this.stack_panel.SuspendLayout();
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
            // panel_content
            // 
            this.panel_content.Controls.Add(this.grid_ctrl);
            this.panel_content.Controls.Add(this.stack_panel);
            this.panel_content.Size = new System.Drawing.Size(900, 320);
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
            this.btn_cancel.AppearanceDisabled.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.AppearanceDisabled.Options.UseBackColor = true;
            this.btn_cancel.AppearanceDisabled.Options.UseForeColor = true;
            this.btn_cancel.AppearanceHovered.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.AppearanceHovered.Options.UseBackColor = true;
            this.btn_cancel.AppearancePressed.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.AppearancePressed.Options.UseBackColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(746, 10);
            // 
            // image_list
            // 
            this.image_list.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("image_list.ImageStream")));
            this.image_list.TransparentColor = System.Drawing.Color.Transparent;
            this.image_list.Images.SetKeyName(0, "image_0");
            this.image_list.Images.SetKeyName(1, "image_1");
            this.image_list.Images.SetKeyName(2, "image_2");
            this.image_list.Images.SetKeyName(3, "image_3");
            this.image_list.Images.SetKeyName(4, "image_4");
            this.image_list.Images.SetKeyName(5, "image_5");
            this.image_list.Images.SetKeyName(6, "image_6");
            this.image_list.Images.SetKeyName(7, "image_7");
            this.image_list.Images.SetKeyName(8, "image_8");
            this.image_list.Images.SetKeyName(9, "image_9");
            this.image_list.Images.SetKeyName(10, "image_10");
            this.image_list.Images.SetKeyName(11, "image_11");
            this.image_list.Images.SetKeyName(12, "image_12");
            // 
            // grid_ctrl
            // 
            this.grid_ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_ctrl.Location = new System.Drawing.Point(10, 10);
            this.grid_ctrl.MainView = this.grid_view;
            this.grid_ctrl.Name = "grid_ctrl";
            this.grid_ctrl.Size = new System.Drawing.Size(796, 310);
            this.grid_ctrl.TabIndex = 1;
            this.grid_ctrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grid_view});
            // 
            // grid_view
            // 
            this.grid_view.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.grid_view.Appearance.Empty.Options.UseBackColor = true;
            this.grid_view.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.grid_view.Appearance.Row.Options.UseBackColor = true;
            this.grid_view.ColumnPanelRowHeight = 30;
            this.grid_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid,
            this.colname});
            this.grid_view.GridControl = this.grid_ctrl;
            this.grid_view.Name = "grid_view";
            this.grid_view.OptionsCustomization.AllowColumnMoving = false;
            this.grid_view.OptionsCustomization.AllowFilter = false;
            this.grid_view.OptionsCustomization.AllowGroup = false;
            this.grid_view.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.grid_view.OptionsCustomization.AllowQuickHideColumns = false;
            this.grid_view.OptionsCustomization.AllowSort = false;
            this.grid_view.OptionsMenu.EnableColumnMenu = false;
            this.grid_view.OptionsMenu.EnableFooterMenu = false;
            this.grid_view.OptionsMenu.EnableGroupPanelMenu = false;
            this.grid_view.OptionsMenu.ShowAutoFilterRowItem = false;
            this.grid_view.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grid_view.OptionsMenu.ShowSplitItem = false;
            this.grid_view.OptionsView.ShowDetailButtons = false;
            this.grid_view.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.grid_view.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grid_view.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grid_view.OptionsView.ShowGroupPanel = false;
            this.grid_view.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.grid_view.OptionsView.ShowIndicator = false;
            this.grid_view.RowHeight = 30;
            this.grid_view.DoubleClick += new System.EventHandler(this.btn_ok_Click);
            // 
            // colid
            // 
            this.colid.Caption = "ID";
            this.colid.FieldName = "id";
            this.colid.Name = "colid";
            this.colid.OptionsColumn.AllowEdit = false;
            this.colid.OptionsColumn.AllowShowHide = false;
            // 
            // colname
            // 
            this.colname.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.colname.AppearanceCell.Options.UseFont = true;
            this.colname.AppearanceCell.Options.UseTextOptions = true;
            this.colname.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colname.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F);
            this.colname.AppearanceHeader.Options.UseFont = true;
            this.colname.AppearanceHeader.Options.UseTextOptions = true;
            this.colname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colname.Caption = "Name";
            this.colname.FieldName = "name";
            this.colname.Name = "colname";
            this.colname.OptionsColumn.AllowEdit = false;
            this.colname.Visible = true;
            this.colname.VisibleIndex = 0;
            // 
            // stack_panel
            // 
            this.stack_panel.Controls.Add(this.btn_scrollup);
            this.stack_panel.Controls.Add(this.btn_scrolldown);
            this.stack_panel.Dock = System.Windows.Forms.DockStyle.Right;
            this.stack_panel.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stack_panel.Location = new System.Drawing.Point(806, 10);
            this.stack_panel.Margin = new System.Windows.Forms.Padding(0);
            this.stack_panel.Name = "stack_panel";
            this.stack_panel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.stack_panel.Size = new System.Drawing.Size(84, 310);
            this.stack_panel.TabIndex = 7;
            // 
            // btn_scrollup
            // 
            this.btn_scrollup.AllowFocus = false;
            this.btn_scrollup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_scrollup.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.btn_scrollup.Appearance.Options.UseFont = true;
            this.btn_scrollup.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_scrollup.ImageOptions.ImageIndex = 5;
            this.btn_scrollup.ImageOptions.ImageList = this.image_list;
            this.btn_scrollup.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_scrollup.Location = new System.Drawing.Point(15, 0);
            this.btn_scrollup.Margin = new System.Windows.Forms.Padding(0);
            this.btn_scrollup.Name = "btn_scrollup";
            this.btn_scrollup.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_scrollup.ShowToolTips = false;
            this.btn_scrollup.Size = new System.Drawing.Size(64, 64);
            this.btn_scrollup.TabIndex = 0;
            this.btn_scrollup.ToolTip = "Up";
            this.btn_scrollup.Click += new System.EventHandler(this.btn_scrollup_Click);
            // 
            // btn_scrolldown
            // 
            this.btn_scrolldown.AllowFocus = false;
            this.btn_scrolldown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_scrolldown.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.btn_scrolldown.Appearance.Options.UseFont = true;
            this.btn_scrolldown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_scrolldown.ImageOptions.ImageIndex = 3;
            this.btn_scrolldown.ImageOptions.ImageList = this.image_list;
            this.btn_scrolldown.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_scrolldown.Location = new System.Drawing.Point(15, 74);
            this.btn_scrolldown.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.btn_scrolldown.Name = "btn_scrolldown";
            this.btn_scrolldown.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_scrolldown.ShowToolTips = false;
            this.btn_scrolldown.Size = new System.Drawing.Size(64, 64);
            this.btn_scrolldown.TabIndex = 1;
            this.btn_scrolldown.ToolTip = "Down";
            this.btn_scrolldown.Click += new System.EventHandler(this.btn_scrolldown_Click);
            // 
            // frm_price_type_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 438);
            this.ControlBox = false;
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_price_type_list";
            this.Text = "Price types";
            this.Load += new System.EventHandler(this.frm_price_type_list_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_price_type_list_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_ctrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_view)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stack_panel)).EndInit();
            this.stack_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList image_list;
        private DevExpress.XtraGrid.GridControl grid_ctrl;
        private DevExpress.XtraGrid.Views.Grid.GridView grid_view;
        private DevExpress.XtraGrid.Columns.GridColumn colid;
        private DevExpress.XtraGrid.Columns.GridColumn colname;
        private DevExpress.Utils.Layout.StackPanel stack_panel;
        private DevExpress.XtraEditors.SimpleButton btn_scrollup;
        private DevExpress.XtraEditors.SimpleButton btn_scrolldown;
    }
}
