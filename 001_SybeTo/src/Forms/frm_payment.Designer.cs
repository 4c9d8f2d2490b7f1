namespace SybeTo.Forms
{
    partial class frm_payment
    {
        #region Разметка формы
        /// <summary>
        /// The payment form: the payment types as tiles, the payments of the sale with their row
        /// buttons, the amount, received and change editors, the quick-amount keys and the confirm,
        /// delay, cancel and drawer buttons. Written from the controls the partials look up and the
        /// handlers they define; the other names of these controls forward to them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridControlDocPayment = new DevExpress.XtraGrid.GridControl();
            this.gridViewDocPayment = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tile_payment_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tile_payment_desc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.tileView1 = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.tileViewColumn1 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn2 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn3 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn4 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.lblPay = new DevExpress.XtraEditors.LabelControl();
            this.lblChange = new DevExpress.XtraEditors.LabelControl();
            this.smpP = new DevExpress.XtraEditors.SimpleButton();
            this.smpD = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.smpMoney1 = new DevExpress.XtraEditors.SimpleButton();
            this.smpMoney50 = new DevExpress.XtraEditors.SimpleButton();
            this.smpEqual = new DevExpress.XtraEditors.SimpleButton();
            this.smpMoney10 = new DevExpress.XtraEditors.SimpleButton();
            this.smpMoney5 = new DevExpress.XtraEditors.SimpleButton();
            this.smpMoney2 = new DevExpress.XtraEditors.SimpleButton();
            this.smpMoney20 = new DevExpress.XtraEditors.SimpleButton();
            this.smpMoney10000 = new DevExpress.XtraEditors.SimpleButton();
            this.smpMoney5000 = new DevExpress.XtraEditors.SimpleButton();
            this.smpMoney1000 = new DevExpress.XtraEditors.SimpleButton();
            this.smpMoney500 = new DevExpress.XtraEditors.SimpleButton();
            this.smpMoney100 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblTotalVAT = new DevExpress.XtraEditors.LabelControl();
            this.lblCash = new DevExpress.XtraEditors.LabelControl();
            this.btnDelayPaymentAndPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tileViewColumn5 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.btnPay = new DevExpress.XtraEditors.SimpleButton();
            this.btn_multiple_payment = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrePrintBill = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dtxtPay = new DevExpress.XtraEditors.SpinEdit();
            this.calcReceived = new DevExpress.XtraEditors.CalcEdit();
            this.dsvAmount = new DevExpress.XtraEditors.CalcEdit();
            this.calcChange = new DevExpress.XtraEditors.CalcEdit();
            this.chkOpenVCR = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.lblPaid = new DevExpress.XtraEditors.LabelControl();
            this.lblDebt = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            this.btnCashDrawer = new DevExpress.XtraEditors.SimpleButton();
            this.btnStorno = new DevExpress.XtraEditors.SimpleButton();
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDocPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDocPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtxtPay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcReceived.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsvAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOpenVCR.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.panelControl9);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(300, 0);
            this.panelControl1.TabIndex = 0;
            this.panelControl1.Resize += new System.EventHandler(this.panelControl1_Resize);
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.gridControl1);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl9.Location = new System.Drawing.Point(0, 0);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(0, 0);
            this.panelControl9.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.gridControlDocPayment);
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Controls.Add(this.panelControl10);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(0, 0);
            this.panelControl2.TabIndex = 0;
            // 
            // panelControl10
            // 
            this.panelControl10.Controls.Add(this.lblTotal);
            this.panelControl10.Controls.Add(this.lblTotalAmount);
            this.panelControl10.Controls.Add(this.lblDebt);
            this.panelControl10.Controls.Add(this.lblTotalVAT);
            this.panelControl10.Controls.Add(this.lblPaid);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl10.Location = new System.Drawing.Point(0, 0);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(0, 80);
            this.panelControl10.TabIndex = 0;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.btnStorno);
            this.panelControl6.Controls.Add(this.btnUp);
            this.panelControl6.Controls.Add(this.btnDown);
            this.panelControl6.Controls.Add(this.chkOpenVCR);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl6.Location = new System.Drawing.Point(0, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(0, 50);
            this.panelControl6.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.panelControl7);
            this.panelControl3.Controls.Add(this.panelControl5);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(420, 0);
            this.panelControl3.TabIndex = 0;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.lblPay);
            this.panelControl5.Controls.Add(this.dtxtPay);
            this.panelControl5.Controls.Add(this.lblCash);
            this.panelControl5.Controls.Add(this.calcReceived);
            this.panelControl5.Controls.Add(this.lblChange);
            this.panelControl5.Controls.Add(this.calcChange);
            this.panelControl5.Controls.Add(this.dsvAmount);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(0, 250);
            this.panelControl5.TabIndex = 0;
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.tableLayoutPanel1);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl7.Location = new System.Drawing.Point(0, 0);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(0, 0);
            this.panelControl7.TabIndex = 0;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.panelControl8);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(0, 70);
            this.panelControl4.TabIndex = 0;
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.btnOK);
            this.panelControl8.Controls.Add(this.btnPay);
            this.panelControl8.Controls.Add(this.btn_multiple_payment);
            this.panelControl8.Controls.Add(this.btnPrePrintBill);
            this.panelControl8.Controls.Add(this.btnDelayPaymentAndPrint);
            this.panelControl8.Controls.Add(this.btnCashDrawer);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Location = new System.Drawing.Point(0, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(0, 0);
            this.panelControl8.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.tileView1;
            this.gridControl1.Location = new System.Drawing.Point(2, 2);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(296, 500);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.tileView1});
            // 
            // tileView1
            // 
            this.tileView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.tileViewColumn1,
            this.tileViewColumn2,
            this.tileViewColumn3,
            this.tileViewColumn4,
            this.tileViewColumn5,
            this.tile_payment_name,
            this.tile_payment_desc});
            this.tileView1.GridControl = this.gridControl1;
            this.tileView1.Name = "tileView1";
            this.tileView1.ItemClick += new DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventHandler(this.grd_payments_type_table_zgornji_ItemClick);
            this.tileView1.CustomItemTemplate += new DevExpress.XtraGrid.Views.Tile.TileViewCustomItemTemplateEventHandler(this.GridView1_CustomItemTemplate);
            this.gridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grd_payments_type_table_zgornji_KeyDown);
            this.gridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tileView1_KeyDown);
            // 
            // tileViewColumn1
            // 
            this.tileViewColumn1.FieldName = "id";
            this.tileViewColumn1.Name = "tileViewColumn1";
            // 
            // tileViewColumn2
            // 
            this.tileViewColumn2.FieldName = "name";
            this.tileViewColumn2.Name = "tileViewColumn2";
            this.tileViewColumn2.Visible = true;
            // 
            // tileViewColumn3
            // 
            this.tileViewColumn3.FieldName = "shortkey";
            this.tileViewColumn3.Name = "tileViewColumn3";
            this.tileViewColumn3.Visible = true;
            // 
            // tileViewColumn4
            // 
            this.tileViewColumn4.FieldName = "is_cash";
            this.tileViewColumn4.Name = "tileViewColumn4";
            // 
            // tileViewColumn5
            // 
            this.tileViewColumn5.FieldName = "kkm_code";
            this.tileViewColumn5.Name = "tileViewColumn5";
            // 
            // tile_payment_name
            // 
            this.tile_payment_name.FieldName = "name";
            this.tile_payment_name.Name = "tile_payment_name";
            // 
            // tile_payment_desc
            // 
            this.tile_payment_desc.FieldName = "shortkey";
            this.tile_payment_desc.Name = "tile_payment_desc";
            // 
            // gridControlDocPayment
            // 
            this.gridControlDocPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDocPayment.MainView = this.gridViewDocPayment;
            this.gridControlDocPayment.Location = new System.Drawing.Point(2, 82);
            this.gridControlDocPayment.Name = "gridControlDocPayment";
            this.gridControlDocPayment.Size = new System.Drawing.Size(500, 400);
            this.gridControlDocPayment.TabIndex = 0;
            this.gridControlDocPayment.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDocPayment});
            // 
            // gridViewDocPayment
            // 
            this.gridViewDocPayment.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gridViewDocPayment.Appearance.Row.Options.UseFont = true;
            this.gridViewDocPayment.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
            this.gridViewDocPayment.GridControl = this.gridControlDocPayment;
            this.gridViewDocPayment.Name = "gridViewDocPayment";
            this.gridViewDocPayment.OptionsBehavior.Editable = false;
            this.gridViewDocPayment.OptionsView.ShowGroupPanel = false;
            this.gridViewDocPayment.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grd_stickers_not_filled_Permanent_table_View_RowStyle);
            this.gridViewDocPayment.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grd_stickers_not_filled_Permanent_table_View_RowCellStyle);
            this.gridViewDocPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_details_KeyDown);
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "order";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "type.name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "value";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "uuid";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "storno_uuid";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "type.id";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.FieldName = "has_storno";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.FieldName = "has_change";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // lblTotal
            // 
            this.lblTotal.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Appearance.Options.UseFont = true;
            this.lblTotal.Location = new System.Drawing.Point(8, 8);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(240, 30);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "";
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblTotalAmount.Appearance.Options.UseFont = true;
            this.lblTotalAmount.Location = new System.Drawing.Point(256, 8);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(240, 30);
            this.lblTotalAmount.TabIndex = 0;
            this.lblTotalAmount.Text = "";
            // 
            // lblDebt
            // 
            this.lblDebt.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblDebt.Appearance.Options.UseFont = true;
            this.lblDebt.Location = new System.Drawing.Point(8, 44);
            this.lblDebt.Name = "lblDebt";
            this.lblDebt.Size = new System.Drawing.Size(160, 30);
            this.lblDebt.TabIndex = 0;
            this.lblDebt.Text = "";
            // 
            // lblTotalVAT
            // 
            this.lblTotalVAT.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblTotalVAT.Appearance.Options.UseFont = true;
            this.lblTotalVAT.Location = new System.Drawing.Point(176, 44);
            this.lblTotalVAT.Name = "lblTotalVAT";
            this.lblTotalVAT.Size = new System.Drawing.Size(160, 30);
            this.lblTotalVAT.TabIndex = 0;
            this.lblTotalVAT.Text = "";
            // 
            // lblPaid
            // 
            this.lblPaid.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblPaid.Appearance.Options.UseFont = true;
            this.lblPaid.Location = new System.Drawing.Point(344, 44);
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.Size = new System.Drawing.Size(150, 30);
            this.lblPaid.TabIndex = 0;
            this.lblPaid.Text = "";
            // 
            // lblPay
            // 
            this.lblPay.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblPay.Appearance.Options.UseFont = true;
            this.lblPay.Location = new System.Drawing.Point(8, 8);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new System.Drawing.Size(150, 30);
            this.lblPay.TabIndex = 0;
            this.lblPay.Text = "";
            // 
            // lblCash
            // 
            this.lblCash.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblCash.Appearance.Options.UseFont = true;
            this.lblCash.Location = new System.Drawing.Point(8, 64);
            this.lblCash.Name = "lblCash";
            this.lblCash.Size = new System.Drawing.Size(150, 30);
            this.lblCash.TabIndex = 0;
            this.lblCash.Text = "";
            // 
            // lblChange
            // 
            this.lblChange.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblChange.Appearance.Options.UseFont = true;
            this.lblChange.Location = new System.Drawing.Point(8, 120);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(150, 30);
            this.lblChange.TabIndex = 0;
            this.lblChange.Text = "";
            // 
            // dtxtPay
            // 
            this.dtxtPay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.dtxtPay.Properties.Appearance.Options.UseFont = true;
            this.dtxtPay.Location = new System.Drawing.Point(160, 8);
            this.dtxtPay.Name = "dtxtPay";
            this.dtxtPay.Size = new System.Drawing.Size(250, 34);
            this.dtxtPay.TabIndex = 0;
            this.dtxtPay.EditValueChanged += new System.EventHandler(this.dtxtPay_EditValueChanged);
            // 
            // calcReceived
            // 
            this.calcReceived.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.calcReceived.Properties.Appearance.Options.UseFont = true;
            this.calcReceived.Location = new System.Drawing.Point(160, 64);
            this.calcReceived.Name = "calcReceived";
            this.calcReceived.Size = new System.Drawing.Size(250, 34);
            this.calcReceived.TabIndex = 0;
            // 
            // calcChange
            // 
            this.calcChange.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.calcChange.Properties.Appearance.Options.UseFont = true;
            this.calcChange.Location = new System.Drawing.Point(160, 120);
            this.calcChange.Name = "calcChange";
            this.calcChange.Size = new System.Drawing.Size(250, 34);
            this.calcChange.TabIndex = 0;
            // 
            // dsvAmount
            // 
            this.dsvAmount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.dsvAmount.Properties.Appearance.Options.UseFont = true;
            this.dsvAmount.Location = new System.Drawing.Point(160, 176);
            this.dsvAmount.Name = "dsvAmount";
            this.dsvAmount.Size = new System.Drawing.Size(250, 34);
            this.dsvAmount.TabIndex = 0;
            this.dsvAmount.EditValueChanged += new System.EventHandler(this.dsvAmount_EditValueChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.smpMoney1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.smpMoney2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.smpMoney5, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.smpMoney10, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.smpMoney20, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.smpMoney50, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.smpMoney100, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.smpMoney500, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.smpMoney1000, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.smpMoney5000, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.smpMoney10000, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.smpEqual, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.smpD, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.smpP, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(416, 300);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // smpMoney1
            // 
            this.smpMoney1.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpMoney1.Appearance.Options.UseFont = true;
            this.smpMoney1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpMoney1.Name = "smpMoney1";
            this.smpMoney1.TabStop = false;
            this.smpMoney1.Text = "1";
            // 
            // smpMoney2
            // 
            this.smpMoney2.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpMoney2.Appearance.Options.UseFont = true;
            this.smpMoney2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpMoney2.Name = "smpMoney2";
            this.smpMoney2.TabStop = false;
            this.smpMoney2.Text = "2";
            // 
            // smpMoney5
            // 
            this.smpMoney5.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpMoney5.Appearance.Options.UseFont = true;
            this.smpMoney5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpMoney5.Name = "smpMoney5";
            this.smpMoney5.TabStop = false;
            this.smpMoney5.Text = "5";
            // 
            // smpMoney10
            // 
            this.smpMoney10.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpMoney10.Appearance.Options.UseFont = true;
            this.smpMoney10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpMoney10.Name = "smpMoney10";
            this.smpMoney10.TabStop = false;
            this.smpMoney10.Text = "10";
            // 
            // smpMoney20
            // 
            this.smpMoney20.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpMoney20.Appearance.Options.UseFont = true;
            this.smpMoney20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpMoney20.Name = "smpMoney20";
            this.smpMoney20.TabStop = false;
            this.smpMoney20.Text = "20";
            // 
            // smpMoney50
            // 
            this.smpMoney50.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpMoney50.Appearance.Options.UseFont = true;
            this.smpMoney50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpMoney50.Name = "smpMoney50";
            this.smpMoney50.TabStop = false;
            this.smpMoney50.Text = "50";
            // 
            // smpMoney100
            // 
            this.smpMoney100.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpMoney100.Appearance.Options.UseFont = true;
            this.smpMoney100.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpMoney100.Name = "smpMoney100";
            this.smpMoney100.TabStop = false;
            this.smpMoney100.Text = "100";
            // 
            // smpMoney500
            // 
            this.smpMoney500.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpMoney500.Appearance.Options.UseFont = true;
            this.smpMoney500.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpMoney500.Name = "smpMoney500";
            this.smpMoney500.TabStop = false;
            this.smpMoney500.Text = "500";
            // 
            // smpMoney1000
            // 
            this.smpMoney1000.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpMoney1000.Appearance.Options.UseFont = true;
            this.smpMoney1000.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpMoney1000.Name = "smpMoney1000";
            this.smpMoney1000.TabStop = false;
            this.smpMoney1000.Text = "1000";
            // 
            // smpMoney5000
            // 
            this.smpMoney5000.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpMoney5000.Appearance.Options.UseFont = true;
            this.smpMoney5000.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpMoney5000.Name = "smpMoney5000";
            this.smpMoney5000.TabStop = false;
            this.smpMoney5000.Text = "5000";
            // 
            // smpMoney10000
            // 
            this.smpMoney10000.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpMoney10000.Appearance.Options.UseFont = true;
            this.smpMoney10000.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpMoney10000.Name = "smpMoney10000";
            this.smpMoney10000.TabStop = false;
            this.smpMoney10000.Text = "10000";
            // 
            // smpEqual
            // 
            this.smpEqual.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpEqual.Appearance.Options.UseFont = true;
            this.smpEqual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpEqual.Name = "smpEqual";
            this.smpEqual.TabStop = false;
            this.smpEqual.Text = "=";
            // 
            // smpD
            // 
            this.smpD.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpD.Appearance.Options.UseFont = true;
            this.smpD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpD.Name = "smpD";
            this.smpD.TabStop = false;
            this.smpD.Text = ".";
            // 
            // smpP
            // 
            this.smpP.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.smpP.Appearance.Options.UseFont = true;
            this.smpP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpP.Name = "smpP";
            this.smpP.TabStop = false;
            this.smpP.Text = "แต้ม";
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Location = new System.Drawing.Point(8, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(140, 44);
            this.btnOK.TabIndex = 0;
            this.btnOK.Click += new System.EventHandler(this.repositoryItemButtonEdit1_Click);
            // 
            // btnPay
            // 
            this.btnPay.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnPay.Appearance.Options.UseFont = true;
            this.btnPay.Location = new System.Drawing.Point(158, 8);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(140, 44);
            this.btnPay.TabIndex = 0;
            // 
            // btn_multiple_payment
            // 
            this.btn_multiple_payment.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btn_multiple_payment.Appearance.Options.UseFont = true;
            this.btn_multiple_payment.Location = new System.Drawing.Point(308, 8);
            this.btn_multiple_payment.Name = "btn_multiple_payment";
            this.btn_multiple_payment.Size = new System.Drawing.Size(140, 44);
            this.btn_multiple_payment.TabIndex = 0;
            // 
            // btnPrePrintBill
            // 
            this.btnPrePrintBill.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnPrePrintBill.Appearance.Options.UseFont = true;
            this.btnPrePrintBill.Location = new System.Drawing.Point(458, 8);
            this.btnPrePrintBill.Name = "btnPrePrintBill";
            this.btnPrePrintBill.Size = new System.Drawing.Size(140, 44);
            this.btnPrePrintBill.TabIndex = 0;
            // 
            // btnDelayPaymentAndPrint
            // 
            this.btnDelayPaymentAndPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnDelayPaymentAndPrint.Appearance.Options.UseFont = true;
            this.btnDelayPaymentAndPrint.Location = new System.Drawing.Point(608, 8);
            this.btnDelayPaymentAndPrint.Name = "btnDelayPaymentAndPrint";
            this.btnDelayPaymentAndPrint.Size = new System.Drawing.Size(140, 44);
            this.btnDelayPaymentAndPrint.TabIndex = 0;
            this.btnDelayPaymentAndPrint.Click += new System.EventHandler(this.btnDelayPaymentAndPrint_Click);
            // 
            // btnCashDrawer
            // 
            this.btnCashDrawer.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnCashDrawer.Appearance.Options.UseFont = true;
            this.btnCashDrawer.Location = new System.Drawing.Point(758, 8);
            this.btnCashDrawer.Name = "btnCashDrawer";
            this.btnCashDrawer.Size = new System.Drawing.Size(140, 44);
            this.btnCashDrawer.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(8, 500);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(284, 60);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnStorno.Appearance.Options.UseFont = true;
            this.btnStorno.Location = new System.Drawing.Point(8, 8);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(140, 44);
            this.btnStorno.TabIndex = 0;
            this.btnStorno.Click += new System.EventHandler(this.xtra_btnStorno_Click);
            // 
            // btnUp
            // 
            this.btnUp.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnUp.Appearance.Options.UseFont = true;
            this.btnUp.Location = new System.Drawing.Point(158, 8);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(140, 44);
            this.btnUp.TabIndex = 0;
            this.btnUp.Click += new System.EventHandler(this.gridDetails_DoubleClick);
            // 
            // btnDown
            // 
            this.btnDown.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnDown.Appearance.Options.UseFont = true;
            this.btnDown.Location = new System.Drawing.Point(308, 8);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(140, 44);
            this.btnDown.TabIndex = 0;
            this.btnDown.Click += new System.EventHandler(this._BtnNextRow_Click);
            // 
            // chkOpenVCR
            // 
            this.chkOpenVCR.Location = new System.Drawing.Point(470, 12);
            this.chkOpenVCR.Name = "chkOpenVCR";
            this.chkOpenVCR.Size = new System.Drawing.Size(150, 24);
            this.chkOpenVCR.TabIndex = 0;
            this.chkOpenVCR.Properties.Caption = "VCR";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frm_payment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1220, 640);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl4);
            this.KeyPreview = true;
            this.Name = "frm_payment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frm_payment_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_payment_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_payment_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.chkOpenVCR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsvAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcReceived.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtxtPay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDocPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDocPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.SimpleButton btnStorno;
        private DevExpress.XtraEditors.SimpleButton btnUp;
        private DevExpress.XtraEditors.SimpleButton btnDown;
    }
}
