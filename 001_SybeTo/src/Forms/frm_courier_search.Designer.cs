namespace SybeTo.Forms
{
    partial class frm_courier_search
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_courier_search));
            this.panel_grid = new DevExpress.XtraEditors.PanelControl();
            this.lb_search_result = new DevExpress.XtraEditors.LabelControl();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_courier_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_courier_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_courier_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rep_check_unchecked = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rep_check_images = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.image_collection = new DevExpress.Utils.ImageCollection(this.components);
            this.rep_check_svg = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panel_footer = new DevExpress.XtraEditors.PanelControl();
            this.panel_paging = new DevExpress.XtraEditors.PanelControl();
            this.btn_last = new DevExpress.XtraEditors.SimpleButton();
            this.lb_page = new DevExpress.XtraEditors.LabelControl();
            this.btn_after = new DevExpress.XtraEditors.SimpleButton();
            this.btn_next = new DevExpress.XtraEditors.SimpleButton();
            this.btn_first = new DevExpress.XtraEditors.SimpleButton();
            this.tlp_search = new System.Windows.Forms.TableLayoutPanel();
            this.te_search = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_grid)).BeginInit();
            this.panel_grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rep_check_unchecked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rep_check_images)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image_collection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rep_check_svg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_footer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_paging)).BeginInit();
            this.panel_paging.SuspendLayout();
            this.tlp_search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te_search.Properties)).BeginInit();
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
            this.btn_ok.Location = new System.Drawing.Point(321, 10);
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(629, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.panel_paging);
            this.panel_bottom.Location = new System.Drawing.Point(0, 473);
            this.panel_bottom.Size = new System.Drawing.Size(639, 68);
            this.panel_bottom.Controls.SetChildIndex(this.panel_paging, 0);
            this.panel_bottom.Controls.SetChildIndex(this.btn_ok, 0);
            this.panel_bottom.Controls.SetChildIndex(this.btn_cancel, 0);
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
            this.btn_cancel.Location = new System.Drawing.Point(485, 10);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.panel_grid);
            this.panel_content.Controls.Add(this.tlp_search);
            this.panel_content.Size = new System.Drawing.Size(639, 423);
            // 
            // panel_grid
            // 
            this.panel_grid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_grid.Controls.Add(this.lb_search_result);
            this.panel_grid.Controls.Add(this.gc);
            this.panel_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_grid.Location = new System.Drawing.Point(10, 48);
            this.panel_grid.Margin = new System.Windows.Forms.Padding(0);
            this.panel_grid.Name = "panel_grid";
            this.panel_grid.Padding = new System.Windows.Forms.Padding(6);
            this.panel_grid.Size = new System.Drawing.Size(619, 375);
            this.panel_grid.TabIndex = 1;
            // 
            // lb_search_result
            // 
            this.lb_search_result.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_search_result.Appearance.BackColor = System.Drawing.Color.White;
            this.lb_search_result.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lb_search_result.Appearance.Options.UseBackColor = true;
            this.lb_search_result.Appearance.Options.UseFont = true;
            this.lb_search_result.Appearance.Options.UseTextOptions = true;
            this.lb_search_result.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lb_search_result.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb_search_result.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lb_search_result.Location = new System.Drawing.Point(12, 104);
            this.lb_search_result.Name = "lb_search_result";
            this.lb_search_result.Size = new System.Drawing.Size(595, 25);
            this.lb_search_result.TabIndex = 1;
            this.lb_search_result.Text = "Nothing found";
            this.lb_search_result.Visible = false;
            // 
            // gc
            // 
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc.Location = new System.Drawing.Point(6, 6);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rep_check_unchecked,
            this.rep_check_images});
            this.gc.Size = new System.Drawing.Size(607, 363);
            this.gc.TabIndex = 0;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gv.Appearance.HeaderPanel.Options.UseFont = true;
            this.gv.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gv.Appearance.Row.Options.UseFont = true;
            this.gv.ColumnPanelRowHeight = 30;
            this.gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_courier_id,
            this.col_courier_code,
            this.col_courier_name});
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            this.gv.OptionsBehavior.Editable = false;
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
            this.gv.OptionsView.ShowDetailButtons = false;
            this.gv.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.gv.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gv.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gv.OptionsView.ShowGroupPanel = false;
            this.gv.OptionsView.ShowIndicator = false;
            this.gv.RowHeight = 30;
            this.gv.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gv_MouseWheel);
            this.gv.DoubleClick += new System.EventHandler(this.btn_ok_Click);
            // 
            // col_courier_id
            // 
            this.col_courier_id.Caption = "ID";
            this.col_courier_id.FieldName = "id";
            this.col_courier_id.Name = "col_courier_id";
            // 
            // col_courier_code
            // 
            this.col_courier_code.Caption = "Code";
            this.col_courier_code.FieldName = "code";
            this.col_courier_code.Name = "col_courier_code";
            this.col_courier_code.Visible = true;
            this.col_courier_code.VisibleIndex = 0;
            // 
            // col_courier_name
            // 
            this.col_courier_name.Caption = "Name";
            this.col_courier_name.FieldName = "name";
            this.col_courier_name.Name = "col_courier_name";
            // 
            // rep_check_unchecked
            // 
            this.rep_check_unchecked.AutoHeight = false;
            this.rep_check_unchecked.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.rep_check_unchecked.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rep_check_unchecked.ImageOptions.ImageUnchecked")));
            this.rep_check_unchecked.Name = "rep_check_unchecked";
            // 
            // rep_check_images
            // 
            this.rep_check_images.AutoHeight = false;
            this.rep_check_images.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.rep_check_images.ImageOptions.ImageIndexChecked = 1;
            this.rep_check_images.ImageOptions.Images = this.image_collection;
            this.rep_check_images.Name = "rep_check_images";
            // 
            // image_collection
            // 
            this.image_collection.ImageSize = new System.Drawing.Size(12, 12);
            this.image_collection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image_collection.ImageStream")));
            this.image_collection.Images.SetKeyName(0, "image_0");
            this.image_collection.Images.SetKeyName(1, "image_1");
            this.image_collection.Images.SetKeyName(2, "image_2");
            // 
            // rep_check_svg
            // 
            this.rep_check_svg.AutoHeight = false;
            this.rep_check_svg.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.rep_check_svg.ImageOptions.SvgImageChecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("rep_check_svg.ImageOptions.SvgImageChecked")));
            this.rep_check_svg.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.rep_check_svg.Name = "rep_check_svg";
            // 
            // panel_footer
            // 
            this.panel_footer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_footer.Location = new System.Drawing.Point(0, 541);
            this.panel_footer.Name = "panel_footer";
            this.panel_footer.Size = new System.Drawing.Size(639, 59);
            this.panel_footer.TabIndex = 2;
            // 
            // panel_paging
            // 
            this.panel_paging.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_paging.Controls.Add(this.btn_last);
            this.panel_paging.Controls.Add(this.lb_page);
            this.panel_paging.Controls.Add(this.btn_after);
            this.panel_paging.Controls.Add(this.btn_next);
            this.panel_paging.Controls.Add(this.btn_first);
            this.panel_paging.Location = new System.Drawing.Point(-9, 18);
            this.panel_paging.Margin = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.panel_paging.Name = "panel_paging";
            this.panel_paging.Padding = new System.Windows.Forms.Padding(6, 1, 0, 0);
            this.panel_paging.Size = new System.Drawing.Size(300, 32);
            this.panel_paging.TabIndex = 15;
            // 
            // btn_last
            // 
            this.btn_last.AllowFocus = false;
            this.btn_last.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btn_last.Appearance.Options.UseFont = true;
            this.btn_last.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_last.ImageOptions.Image")));
            this.btn_last.Location = new System.Drawing.Point(170, 4);
            this.btn_last.Name = "btn_last";
            this.btn_last.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_last.Size = new System.Drawing.Size(24, 24);
            this.btn_last.TabIndex = 4;
            this.btn_last.Text = ">>";
            this.btn_last.Click += new System.EventHandler(this.btn_last_Click);
            // 
            // lb_page
            // 
            this.lb_page.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lb_page.Appearance.Options.UseFont = true;
            this.lb_page.Appearance.Options.UseTextOptions = true;
            this.lb_page.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lb_page.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lb_page.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lb_page.Location = new System.Drawing.Point(66, 2);
            this.lb_page.Name = "lb_page";
            this.lb_page.Size = new System.Drawing.Size(68, 24);
            this.lb_page.TabIndex = 5;
            this.lb_page.Text = "0 / 0";
            // 
            // btn_after
            // 
            this.btn_after.AllowFocus = false;
            this.btn_after.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btn_after.Appearance.Options.UseFont = true;
            this.btn_after.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_after.ImageOptions.Image")));
            this.btn_after.Location = new System.Drawing.Point(140, 4);
            this.btn_after.Name = "btn_after";
            this.btn_after.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_after.Size = new System.Drawing.Size(24, 24);
            this.btn_after.TabIndex = 2;
            this.btn_after.Text = ">";
            this.btn_after.Click += new System.EventHandler(this.btn_after_Click);
            // 
            // btn_next
            // 
            this.btn_next.AllowFocus = false;
            this.btn_next.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btn_next.Appearance.Options.UseFont = true;
            this.btn_next.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_next.ImageOptions.Image")));
            this.btn_next.Location = new System.Drawing.Point(36, 4);
            this.btn_next.Name = "btn_next";
            this.btn_next.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_next.Size = new System.Drawing.Size(24, 24);
            this.btn_next.TabIndex = 1;
            this.btn_next.Text = "<";
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // btn_first
            // 
            this.btn_first.AllowFocus = false;
            this.btn_first.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btn_first.Appearance.Options.UseFont = true;
            this.btn_first.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_first.ImageOptions.Image")));
            this.btn_first.Location = new System.Drawing.Point(6, 4);
            this.btn_first.Name = "btn_first";
            this.btn_first.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_first.Size = new System.Drawing.Size(24, 24);
            this.btn_first.TabIndex = 0;
            this.btn_first.Click += new System.EventHandler(this.btn_prev_Click);
            // 
            // tlp_search
            // 
            this.tlp_search.ColumnCount = 1;
            this.tlp_search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_search.Controls.Add(this.te_search, 0, 0);
            this.tlp_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlp_search.Location = new System.Drawing.Point(10, 10);
            this.tlp_search.Name = "tlp_search";
            this.tlp_search.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlp_search.RowCount = 1;
            this.tlp_search.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_search.Size = new System.Drawing.Size(619, 38);
            this.tlp_search.TabIndex = 4;
            // 
            // te_search
            // 
            this.te_search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.te_search.Location = new System.Drawing.Point(6, 5);
            this.te_search.Name = "te_search";
            this.te_search.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.te_search.Properties.Appearance.Options.UseFont = true;
            this.te_search.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.te_search.Properties.EditValueChangedDelay = 700;
            this.te_search.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.te_search.Size = new System.Drawing.Size(607, 28);
            this.te_search.TabIndex = 0;
            this.te_search.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.te_search_ButtonClick);
            this.te_search.EditValueChanged += new System.EventHandler(this.te_search_EditValueChanged);
            this.te_search.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.te_search_KeyPress);
            this.te_search.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_courier_search_KeyUp);
            // 
            // frm_courier_search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 600);
            this.Controls.Add(this.panel_footer);
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_courier_search";
            this.Text = "Courier search";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_courier_search_FormClosing);
            this.Load += new System.EventHandler(this.frm_courier_search_Load);
            this.Controls.SetChildIndex(this.panel_footer, 0);
            this.Controls.SetChildIndex(this.panel_bottom, 0);
            this.Controls.SetChildIndex(this.panel_content, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_grid)).EndInit();
            this.panel_grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rep_check_unchecked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rep_check_images)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image_collection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rep_check_svg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_footer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_paging)).EndInit();
            this.panel_paging.ResumeLayout(false);
            this.tlp_search.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.te_search.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.Utils.ImageCollection image_collection;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rep_check_svg;
        private DevExpress.XtraEditors.PanelControl panel_grid;
        private DevExpress.XtraEditors.LabelControl lb_search_result;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraEditors.PanelControl panel_footer;
        private System.Windows.Forms.TableLayoutPanel tlp_search;
        private DevExpress.XtraEditors.ButtonEdit te_search;
        private DevExpress.XtraGrid.Columns.GridColumn col_courier_id;
        private DevExpress.XtraGrid.Columns.GridColumn col_courier_code;
        private DevExpress.XtraGrid.Columns.GridColumn col_courier_name;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rep_check_unchecked;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rep_check_images;
        private DevExpress.XtraEditors.PanelControl panel_paging;
        private DevExpress.XtraEditors.SimpleButton btn_last;
        private DevExpress.XtraEditors.LabelControl lb_page;
        private DevExpress.XtraEditors.SimpleButton btn_after;
        private DevExpress.XtraEditors.SimpleButton btn_next;
        private DevExpress.XtraEditors.SimpleButton btn_first;
    }
}
