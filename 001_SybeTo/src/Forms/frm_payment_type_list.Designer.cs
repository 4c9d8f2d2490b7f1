namespace SybeTo.Forms
{
    partial class frm_payment_type_list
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
            this.grid_ctrl = new DevExpress.XtraGrid.GridControl();
            this.grid_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colname = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_ctrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_view)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(282, 10);
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // page_name
            // 
            this.page_name.Size = new System.Drawing.Size(600, 50);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.grid_ctrl);
            this.panel_content.Size = new System.Drawing.Size(600, 282);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 332);
            this.panel_bottom.Size = new System.Drawing.Size(600, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(446, 10);
            // 
            // grid_ctrl
            // 
            this.grid_ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_ctrl.Location = new System.Drawing.Point(10, 10);
            this.grid_ctrl.MainView = this.grid_view;
            this.grid_ctrl.Name = "grid_ctrl";
            this.grid_ctrl.Size = new System.Drawing.Size(580, 272);
            this.grid_ctrl.TabIndex = 1;
            this.grid_ctrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grid_view});
            // 
            // grid_view
            // 
            this.grid_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid,
            this.colname});
            this.grid_view.GridControl = this.grid_ctrl;
            this.grid_view.Name = "grid_view";
            this.grid_view.OptionsCustomization.AllowFilter = false;
            this.grid_view.OptionsCustomization.AllowSort = false;
            this.grid_view.OptionsView.ShowGroupPanel = false;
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
            // 
            // colname
            // 
            this.colname.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.colname.AppearanceCell.Options.UseFont = true;
            this.colname.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F);
            this.colname.AppearanceHeader.Options.UseFont = true;
            this.colname.Caption = "Name";
            this.colname.FieldName = "name";
            this.colname.Name = "colname";
            this.colname.OptionsColumn.AllowEdit = false;
            this.colname.Visible = true;
            this.colname.VisibleIndex = 0;
            // 
            // frm_payment_type_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.ControlBox = false;
            this.Name = "frm_payment_type_list";
            this.Text = "Payment types";
            this.Load += new System.EventHandler(this.frm_payment_type_list_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_payment_type_list_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_ctrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_view)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grid_ctrl;
        private DevExpress.XtraGrid.Views.Grid.GridView grid_view;
        private DevExpress.XtraGrid.Columns.GridColumn colid;
        private DevExpress.XtraGrid.Columns.GridColumn colname;
    }
}
