namespace SybeTo.Forms.main
{
    partial class frm_sessions
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_sessions));
            this.image_list = new System.Windows.Forms.ImageList(this.components);
            this.btn_print = new DevExpress.XtraEditors.SimpleButton();
            this.col_closed_by = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_closed_at = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_opened_by = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_created_at = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_note = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_data_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_start_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_end_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.panel_grid = new DevExpress.XtraEditors.PanelControl();
            this.stack_panel_buttons = new DevExpress.Utils.Layout.StackPanel();
            this.btn_up = new DevExpress.XtraEditors.SimpleButton();
            this.btn_down = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_grid)).BeginInit();
            this.panel_grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stack_panel_buttons)).BeginInit();
            this.stack_panel_buttons.SuspendLayout();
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
            this.btn_ok.Location = new System.Drawing.Point(882, 10);
            this.btn_ok.Click += new System.EventHandler(this.form_ok_btnClick);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(1190, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 332);
            this.panel_bottom.Size = new System.Drawing.Size(1200, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(1046, 10);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.panel_grid);
            this.panel_content.Controls.Add(this.stack_panel_buttons);
            this.panel_content.Size = new System.Drawing.Size(1200, 282);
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
            // btn_print
            // 
            this.btn_print.AllowFocus = false;
            this.btn_print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_print.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.btn_print.Appearance.Options.UseFont = true;
            this.btn_print.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_print.ImageOptions.ImageIndex = 13;
            this.btn_print.ImageOptions.ImageList = this.image_list;
            this.btn_print.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_print.Location = new System.Drawing.Point(15, 148);
            this.btn_print.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.btn_print.Name = "btn_print";
            this.btn_print.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_print.Size = new System.Drawing.Size(64, 64);
            this.btn_print.TabIndex = 3;
            this.btn_print.ToolTip = "Print X-report";
            this.btn_print.Click += new System.EventHandler(this.form_print_btnClick);
            // 
            // col_closed_by
            // 
            this.col_closed_by.Caption = "Closed by";
            this.col_closed_by.FieldName = "closed_by";
            this.col_closed_by.Name = "col_closed_by";
            this.col_closed_by.Visible = true;
            this.col_closed_by.VisibleIndex = 5;
            // 
            // col_closed_at
            // 
            this.col_closed_at.Caption = "Closed";
            this.col_closed_at.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            this.col_closed_at.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.col_closed_at.FieldName = "closed_at";
            this.col_closed_at.Name = "col_closed_at";
            this.col_closed_at.OptionsColumn.FixedWidth = true;
            this.col_closed_at.Visible = true;
            this.col_closed_at.VisibleIndex = 4;
            this.col_closed_at.Width = 155;
            // 
            // col_opened_by
            // 
            this.col_opened_by.Caption = "Opened by";
            this.col_opened_by.FieldName = "opened_by";
            this.col_opened_by.Name = "col_opened_by";
            this.col_opened_by.Visible = true;
            this.col_opened_by.VisibleIndex = 2;
            // 
            // col_created_at
            // 
            this.col_created_at.Caption = "Opened";
            this.col_created_at.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            this.col_created_at.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.col_created_at.FieldName = "created_at";
            this.col_created_at.Name = "col_created_at";
            this.col_created_at.OptionsColumn.FixedWidth = true;
            this.col_created_at.Visible = true;
            this.col_created_at.VisibleIndex = 1;
            this.col_created_at.Width = 155;
            // 
            // col_note
            // 
            this.col_note.Caption = "Note";
            this.col_note.FieldName = "note";
            this.col_note.Name = "col_note";
            // 
            // col_code
            // 
            this.col_code.Caption = "Code";
            this.col_code.FieldName = "code";
            this.col_code.Name = "col_code";
            this.col_code.OptionsColumn.FixedWidth = true;
            this.col_code.Visible = true;
            this.col_code.VisibleIndex = 0;
            this.col_code.Width = 107;
            // 
            // view
            // 
            this.view.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.view.Appearance.Empty.Options.UseBackColor = true;
            this.view.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 12F);
            this.view.Appearance.HeaderPanel.Options.UseFont = true;
            this.view.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.view.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.view.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.view.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.view.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F);
            this.view.Appearance.Row.Options.UseBackColor = true;
            this.view.Appearance.Row.Options.UseFont = true;
            this.view.Appearance.Row.Options.UseTextOptions = true;
            this.view.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.view.ColumnPanelRowHeight = 30;
            this.view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_data_id,
            this.col_code,
            this.col_created_at,
            this.col_opened_by,
            this.col_start_amount,
            this.col_note,
            this.col_closed_at,
            this.col_closed_by,
            this.col_end_amount,
            this.col_status});
            this.view.GridControl = this.gridControl;
            this.view.Name = "view";
            this.view.OptionsBehavior.Editable = false;
            this.view.OptionsCustomization.AllowColumnMoving = false;
            this.view.OptionsCustomization.AllowFilter = false;
            this.view.OptionsCustomization.AllowGroup = false;
            this.view.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.view.OptionsCustomization.AllowQuickHideColumns = false;
            this.view.OptionsCustomization.AllowSort = false;
            this.view.OptionsMenu.EnableColumnMenu = false;
            this.view.OptionsMenu.EnableFooterMenu = false;
            this.view.OptionsMenu.EnableGroupPanelMenu = false;
            this.view.OptionsMenu.ShowAutoFilterRowItem = false;
            this.view.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.view.OptionsMenu.ShowSplitItem = false;
            this.view.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.view.OptionsView.ShowDetailButtons = false;
            this.view.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.view.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.view.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.view.OptionsView.ShowGroupPanel = false;
            this.view.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.view.OptionsView.ShowIndicator = false;
            this.view.RowHeight = 30;
            // 
            // col_data_id
            // 
            this.col_data_id.Caption = "ID";
            this.col_data_id.FieldName = "id";
            this.col_data_id.Name = "col_data_id";
            this.col_data_id.OptionsColumn.AllowShowHide = false;
            // 
            // col_start_amount
            // 
            this.col_start_amount.Caption = "Start amount";
            this.col_start_amount.DisplayFormat.FormatString = "n2";
            this.col_start_amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_start_amount.FieldName = "start_amount";
            this.col_start_amount.Name = "col_start_amount";
            this.col_start_amount.Visible = true;
            this.col_start_amount.VisibleIndex = 3;
            // 
            // col_end_amount
            // 
            this.col_end_amount.Caption = "End amount";
            this.col_end_amount.DisplayFormat.FormatString = "n2";
            this.col_end_amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_end_amount.FieldName = "end_amount";
            this.col_end_amount.Name = "col_end_amount";
            this.col_end_amount.Visible = true;
            this.col_end_amount.VisibleIndex = 6;
            // 
            // col_status
            // 
            this.col_status.Caption = "Status";
            this.col_status.FieldName = "status";
            this.col_status.Name = "col_status";
            this.col_status.OptionsColumn.AllowShowHide = false;
            this.col_status.Visible = true;
            this.col_status.VisibleIndex = 7;
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(5, 0);
            this.gridControl.MainView = this.view;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(1091, 267);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.view});
            // 
            // panel_grid
            // 
            this.panel_grid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_grid.Controls.Add(this.gridControl);
            this.panel_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_grid.Location = new System.Drawing.Point(10, 10);
            this.panel_grid.Name = "panel_grid";
            this.panel_grid.Padding = new System.Windows.Forms.Padding(5, 0, 0, 5);
            this.panel_grid.Size = new System.Drawing.Size(1096, 272);
            this.panel_grid.TabIndex = 2;
            // 
            // stack_panel_buttons
            // 
            this.stack_panel_buttons.Controls.Add(this.btn_up);
            this.stack_panel_buttons.Controls.Add(this.btn_down);
            this.stack_panel_buttons.Controls.Add(this.btn_print);
            this.stack_panel_buttons.Dock = System.Windows.Forms.DockStyle.Right;
            this.stack_panel_buttons.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stack_panel_buttons.Location = new System.Drawing.Point(1106, 10);
            this.stack_panel_buttons.Margin = new System.Windows.Forms.Padding(0);
            this.stack_panel_buttons.Name = "stack_panel_buttons";
            this.stack_panel_buttons.Padding = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.stack_panel_buttons.Size = new System.Drawing.Size(84, 272);
            this.stack_panel_buttons.TabIndex = 6;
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
            this.btn_up.Click += new System.EventHandler(this.btn_up_Click);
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
            this.btn_down.Click += new System.EventHandler(this.btn_down_Click);
            // 
            // frm_sessions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 400);
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_sessions";
            this.Text = "frm_sessions";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frm_sessions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.view)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_grid)).EndInit();
            this.panel_grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stack_panel_buttons)).EndInit();
            this.stack_panel_buttons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList image_list;
        private DevExpress.XtraEditors.SimpleButton btn_print;
        private DevExpress.XtraGrid.Columns.GridColumn col_closed_by;
        private DevExpress.XtraGrid.Columns.GridColumn col_closed_at;
        private DevExpress.XtraGrid.Columns.GridColumn col_opened_by;
        private DevExpress.XtraGrid.Columns.GridColumn col_created_at;
        private DevExpress.XtraGrid.Columns.GridColumn col_note;
        private DevExpress.XtraGrid.Columns.GridColumn col_code;
        private DevExpress.XtraGrid.Views.Grid.GridView view;
        private DevExpress.XtraGrid.Columns.GridColumn col_data_id;
        private DevExpress.XtraGrid.Columns.GridColumn col_start_amount;
        private DevExpress.XtraGrid.Columns.GridColumn col_end_amount;
        private DevExpress.XtraGrid.Columns.GridColumn col_status;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraEditors.PanelControl panel_grid;
        private DevExpress.Utils.Layout.StackPanel stack_panel_buttons;
        private DevExpress.XtraEditors.SimpleButton btn_up;
        private DevExpress.XtraEditors.SimpleButton btn_down;
    }
}
