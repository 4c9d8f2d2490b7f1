/*
 * Shows the cash operations and cash balance figures for a date range in a DevExpress grid and
 * summary labels. The constructor sets the range to the current day, from 00:00:00 to 23:59:59,
 * and creates one PersistentRetail. On Load, SetControlText writes the localized captions and
 * SetControlData fetches the operations and amount details for start_date/end_date. The calendar
 * button replaces the range and calls SetControlData again. The two grid style handlers highlight
 * rows whose hidden status column shows "1", and colour negative amounts red.
 */
using DevExpress.Data;
using SybeTo.Global;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Retail;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Color = System.Drawing.Color;

namespace SybeTo.Forms
{
    /// <summary>
    /// Uses page_name, btn_ok, btn_cancel, panel_bottom, panel_content, InitializeForm and the
    /// progress-panel helpers inherited from frm_base.
    /// </summary>
    public class frm_cash_journal_list : frm_base
    {
        // Feild
        private string _uuid;
        /// <summary>
        /// Created once in the constructor and reused on every reload; SetControlData reads its
        /// ErrorNo and ErrorDescription after fetching operations.
        /// </summary>
        private PersistentRetail persistent;
        /// <summary>
        /// Together with end_date, bounds every query and the period label; only the calendar
        /// dialog changes them after construction.
        /// </summary>
        private DateTime start_date;
        private DateTime end_date;

        // Controls
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colUid;
        private DevExpress.XtraGrid.Columns.GridColumn mns_time;
        private DevExpress.XtraGrid.Columns.GridColumn mns_description;
        private System.Windows.Forms.ImageList btn_image_header;
        private DevExpress.XtraGrid.Columns.GridColumn mns_amount;
        private DevExpress.XtraGrid.Columns.GridColumn mns_is_start_amount;
        private DevExpress.XtraGrid.Columns.GridColumn mns_status;
        private DevExpress.XtraEditors.SimpleButton btn_calendar;
        private DevExpress.XtraEditors.PanelControl panel4;
        private DevExpress.XtraEditors.PanelControl panel3;
        private DevExpress.XtraEditors.PanelControl panel2;
        private DevExpress.XtraEditors.LabelControl lab_header_amount_vlaue;
        private DevExpress.XtraEditors.LabelControl lab_detail_current_amount_value;
        private DevExpress.XtraEditors.LabelControl lab_detail_outcome_amount_value;
        private DevExpress.XtraEditors.LabelControl lab_detail_income_amount_value;
        private DevExpress.XtraEditors.LabelControl lab_detail_start_amount_value;
        private DevExpress.XtraEditors.LabelControl lab_period;

        // Get
        public string uuid_ { get { return this._uuid; } private set { this._uuid = value; } }

        // Construct
        public frm_cash_journal_list()
        {
            // Main init
            InitializeComponent();

            // Parameter init
            this.start_date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            // Both bounds take the year, month and day from DateTime.Now, so the default range
            // covers the current day from midnight to its last whole second.
            this.end_date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);

            // Set dialog result
            this.DialogResult = DialogResult.Cancel;

            // Declare persistent
            this.persistent = new PersistentRetail();

            // Hide default buttons
            this.btn_ok.Hide();

            // Call base initialize form
            this.InitializeForm();

            // Validate minimum size form
            if (this.Height < this.MinimumSize.Height) { this.Height = this.MinimumSize.Height; }
            if (this.Width < this.MinimumSize.Width) { this.Width = this.MinimumSize.Width; }
        }

        /// <summary>
        /// Text is set before data, so lab_period already shows the range that SetControlData
        /// queries.
        /// </summary>
        private void Frm_cash_journal_list_Load(object sender, EventArgs e)
        {
            // Set controls text from resource manger
            this.SetControlText();

            // Set controls data
            this.SetControlData();
        }

        private void SetControlText()
        {
            // Set title caption
            this.page_name.Text = Languages.GetValue("Title cash journal");
            // The dates use the current culture's default DateTime format; Btn_calendar_Click
            // rebuilds this same string after a new range is chosen.
            this.lab_period.Text = string.Format("{0} : {1} - {2}", Languages.GetValue("Date range"), this.start_date, this.end_date);

            // Set column.
            this.mns_time.Caption = Languages.GetValue("Time");
            this.mns_amount.Caption = Languages.GetValue("Amount");
            this.mns_description.Caption = Languages.GetValue("Description");
            this.mns_is_start_amount.Caption = Languages.GetValue("Total");

            // Set other controls
            this.btn_calendar.ToolTip = Languages.GetValue("Calendar");
            this.btn_cancel.Text = Languages.GetValue("Back");
        }

        /// <summary>
        /// Clears the grid first, so a range with no operations leaves it empty rather than showing
        /// the previous rows. The finally block closes the progress panel even if a load throws; ws
        /// stays null if ShowProgressPanel itself fails.
        /// </summary>
        private void SetControlData()
        {
            IOverlaySplashScreenHandle ws = null;

            try
            {
                // Clear previous data
                this.gcData.DataSource = null;

                // Show progress panel
                ws = ShowProgressPanel();

                // Clear control text
                this.lab_header_amount_vlaue.Text = string.Format("{0} : {1}", Languages.GetValue("Cash balance"), 0);

                // Load data
                CashOperation[] operations = this.persistent.GetCashOperations(this.start_date, this.end_date);
                // An error is only shown in a message box; execution continues and the amount
                // details are still loaded and displayed.
                if (this.persistent.ErrorNo > 0) { XtraMessageBox.Show(new Error(this.persistent.ErrorNo, this.persistent.ErrorDescription).ToString()); }

                // Load amounts
                CashAmountDetails amount_details = this.persistent.GetCashAmountDetails(this.start_date, this.end_date);

                // Amounts
                this.lab_header_amount_vlaue.Text = Languages.GetValue("Cash balance") + " : " + (amount_details == null ? null : amount_details.current_amount.ToString("N2"));
                // When amount_details is null, concatenating the null branch leaves each label
                // ending in " : " with no number. N2 gives two decimals with group separators,
                // e.g. 1234.5 becomes "1,234.50" in an en-US culture.
                this.lab_detail_start_amount_value.Text = Languages.GetValue("Start amount") + " : " + (amount_details == null ? null : amount_details.start_amount.ToString("N2"));
                this.lab_detail_income_amount_value.Text = Languages.GetValue("Income amount") + " : " + (amount_details == null ? null : amount_details.income.ToString("N2"));
                this.lab_detail_outcome_amount_value.Text = Languages.GetValue("Outcome amount") + " : " + (amount_details == null ? null : amount_details.outcome.ToString("N2"));
                this.lab_detail_current_amount_value.Text = Languages.GetValue("Current amount") + " : " + (amount_details == null ? null : amount_details.end_amount.ToString("N2"));

                // Load information
                if (ArrayOpr.NotNullAndHasLength(operations))
                {
                    // Batches the rebinding into one grid update instead of repainting as the data
                    // source changes.
                    this.gcData.BeginUpdate();
                    this.gcData.DataSource = operations;
                    this.gcData.EndUpdate();
                }
            }
            finally
            {
                // Close progress panel
                this.CloseProgressPanel(ws);
            }
        }

        /// <summary>
        /// Negative row handles, such as group rows, are skipped. The check compares the display
        /// text of the hidden status column, so only a value rendered exactly as "1" turns the row
        /// light yellow. HighPriority lets this row colour win over other appearance settings.
        /// </summary>
        private void Gc_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Set declare
            GridView view = sender as GridView;

            // Row style
            if (e.RowHandle >= 0 && view.GetRowCellDisplayText(e.RowHandle, this.mns_status) == "1")
            {
                e.Appearance.BackColor = Color.LightYellow;
                e.HighPriority = true;
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so only cells of the amount column are cast; that cast
        /// expects the value to be a boxed decimal. For example, -15 shows as red "-15.00".
        /// </summary>
        private void Gv_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Amount column
            if (e.Column.FieldName == this.mns_amount.FieldName && (decimal)e.CellValue < 0)
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// The dialog opens with the current range. Any result other than OK returns with the
        /// range, label and grid unchanged.
        /// </summary>
        private void Btn_calendar_Click(object sender, EventArgs e)
        {
            // Open period
            frm_period_select frm = new frm_period_select(this.start_date, this.end_date);
            if (frm.ShowDialog() != DialogResult.OK) { return; }

            // Set period
            this.start_date = frm.start_date;
            this.end_date = frm.end_date;
            this.lab_period.Text = string.Format("{0} : {1} - {2}", Languages.GetValue("Date range"), this.start_date, this.end_date);

            // Reload data
            this.SetControlData();
        }

        /// <summary>
        /// components owns btn_image_header, so disposing it also releases the image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out and wires the form, including the Load, grid style and calendar Click handlers.
        /// colUid and mns_status are never made visible, but mns_status still supplies the text
        /// that Gc_RowStyle checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_cash_journal_list));
            this.btn_image_header = new System.Windows.Forms.ImageList(this.components);
            this.gcData = new DevExpress.XtraGrid.GridControl();
            this.gvData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colUid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mns_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mns_description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mns_status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mns_is_start_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mns_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_calendar = new DevExpress.XtraEditors.SimpleButton();
            this.panel4 = new DevExpress.XtraEditors.PanelControl();
            this.panel3 = new DevExpress.XtraEditors.PanelControl();
            this.lab_period = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.lab_detail_current_amount_value = new DevExpress.XtraEditors.LabelControl();
            this.lab_detail_outcome_amount_value = new DevExpress.XtraEditors.LabelControl();
            this.lab_detail_income_amount_value = new DevExpress.XtraEditors.LabelControl();
            this.lab_detail_start_amount_value = new DevExpress.XtraEditors.LabelControl();
            this.lab_header_amount_vlaue = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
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
            this.btn_ok.Location = new System.Drawing.Point(418, 10);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(726, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 602);
            this.panel_bottom.Size = new System.Drawing.Size(736, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(582, 10);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.panel4);
            this.panel_content.Controls.Add(this.panel2);
            this.panel_content.Controls.Add(this.panel3);
            this.panel_content.Size = new System.Drawing.Size(736, 552);
            // 
            // btn_image_header
            // 
            this.btn_image_header.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("btn_image_header.ImageStream")));
            this.btn_image_header.TransparentColor = System.Drawing.Color.Transparent;
            this.btn_image_header.Images.SetKeyName(0, "Apps-48.png");
            this.btn_image_header.Images.SetKeyName(1, "Apps-Half-Alpha-48.png");
            this.btn_image_header.Images.SetKeyName(2, "Columns-48.png");
            this.btn_image_header.Images.SetKeyName(3, "Columns-Half-Alpha-48.png");
            this.btn_image_header.Images.SetKeyName(4, "Arrow-Left-32.png");
            this.btn_image_header.Images.SetKeyName(5, "Move.png");
            this.btn_image_header.Images.SetKeyName(6, "Checked.png");
            this.btn_image_header.Images.SetKeyName(7, "Close.png");
            this.btn_image_header.Images.SetKeyName(8, "Cancel.png");
            this.btn_image_header.Images.SetKeyName(9, "Unchecked.png");
            this.btn_image_header.Images.SetKeyName(10, "Window.png");
            this.btn_image_header.Images.SetKeyName(11, "Help.png");
            this.btn_image_header.Images.SetKeyName(12, "Calendar-48.png");
            // 
            // gcData
            // 
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.Location = new System.Drawing.Point(0, 0);
            this.gcData.MainView = this.gvData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(716, 328);
            this.gcData.TabIndex = 0;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gvData.Appearance.Empty.Options.UseBackColor = true;
            this.gvData.ColumnPanelRowHeight = 30;
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUid,
            this.mns_time,
            this.mns_description,
            this.mns_status,
            this.mns_is_start_amount,
            this.mns_amount});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsMenu.EnableColumnMenu = false;
            this.gvData.OptionsMenu.EnableFooterMenu = false;
            this.gvData.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvData.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvData.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvData.OptionsMenu.ShowSplitItem = false;
            this.gvData.OptionsView.ShowDetailButtons = false;
            this.gvData.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.gvData.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvData.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvData.OptionsView.ShowGroupPanel = false;
            this.gvData.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvData.OptionsView.ShowIndicator = false;
            this.gvData.RowHeight = 30;
            this.gvData.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.Gv_RowCellStyle);
            this.gvData.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.Gc_RowStyle);
            // 
            // colUid
            // 
            this.colUid.Caption = "Uid";
            this.colUid.FieldName = "operation_uuid";
            this.colUid.Name = "colUid";
            this.colUid.OptionsColumn.AllowEdit = false;
            this.colUid.OptionsColumn.AllowShowHide = false;
            // 
            // mns_time
            // 
            this.mns_time.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.mns_time.AppearanceCell.Options.UseFont = true;
            this.mns_time.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F);
            this.mns_time.AppearanceHeader.Options.UseFont = true;
            this.mns_time.AppearanceHeader.Options.UseTextOptions = true;
            this.mns_time.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mns_time.Caption = "Column 1";
            this.mns_time.DisplayFormat.FormatString = "HH:mm:ss";
            this.mns_time.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.mns_time.FieldName = "time";
            this.mns_time.Name = "mns_time";
            this.mns_time.OptionsColumn.AllowEdit = false;
            this.mns_time.OptionsColumn.FixedWidth = true;
            this.mns_time.Visible = true;
            this.mns_time.VisibleIndex = 0;
            this.mns_time.Width = 155;
            // 
            // mns_description
            // 
            this.mns_description.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.mns_description.AppearanceCell.Options.UseFont = true;
            this.mns_description.AppearanceCell.Options.UseTextOptions = true;
            this.mns_description.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mns_description.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F);
            this.mns_description.AppearanceHeader.Options.UseFont = true;
            this.mns_description.AppearanceHeader.Options.UseTextOptions = true;
            this.mns_description.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mns_description.Caption = "Column 2";
            this.mns_description.FieldName = "description";
            this.mns_description.Name = "mns_description";
            this.mns_description.OptionsColumn.AllowEdit = false;
            this.mns_description.OptionsColumn.FixedWidth = true;
            this.mns_description.Visible = true;
            this.mns_description.VisibleIndex = 1;
            this.mns_description.Width = 137;
            // 
            // mns_status
            // 
            this.mns_status.Caption = "Column 3";
            this.mns_status.FieldName = "status";
            this.mns_status.Name = "mns_status";
            this.mns_status.OptionsColumn.AllowEdit = false;
            this.mns_status.OptionsColumn.AllowShowHide = false;
            // 
            // mns_is_start_amount
            // 
            this.mns_is_start_amount.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.mns_is_start_amount.AppearanceCell.Options.UseFont = true;
            this.mns_is_start_amount.AppearanceCell.Options.UseTextOptions = true;
            this.mns_is_start_amount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mns_is_start_amount.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F);
            this.mns_is_start_amount.AppearanceHeader.Options.UseFont = true;
            this.mns_is_start_amount.AppearanceHeader.Options.UseTextOptions = true;
            this.mns_is_start_amount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mns_is_start_amount.Caption = "Column 4";
            this.mns_is_start_amount.FieldName = "is_start_amount";
            this.mns_is_start_amount.Name = "mns_is_start_amount";
            this.mns_is_start_amount.OptionsColumn.AllowEdit = false;
            this.mns_is_start_amount.OptionsColumn.FixedWidth = true;
            this.mns_is_start_amount.Visible = true;
            this.mns_is_start_amount.VisibleIndex = 2;
            this.mns_is_start_amount.Width = 130;
            // 
            // mns_amount
            // 
            this.mns_amount.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F);
            this.mns_amount.AppearanceCell.Options.UseFont = true;
            this.mns_amount.AppearanceCell.Options.UseTextOptions = true;
            this.mns_amount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mns_amount.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F);
            this.mns_amount.AppearanceHeader.Options.UseFont = true;
            this.mns_amount.AppearanceHeader.Options.UseTextOptions = true;
            this.mns_amount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mns_amount.Caption = "Column 5";
            this.mns_amount.DisplayFormat.FormatString = "N2";
            this.mns_amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.mns_amount.FieldName = "amount";
            this.mns_amount.Name = "mns_amount";
            this.mns_amount.OptionsColumn.AllowEdit = false;
            this.mns_amount.Visible = true;
            this.mns_amount.VisibleIndex = 3;
            this.mns_amount.Width = 149;
            // 
            // btn_calendar
            // 
            this.btn_calendar.AllowFocus = false;
            this.btn_calendar.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.btn_calendar.Appearance.Options.UseFont = true;
            this.btn_calendar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_calendar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_calendar.ImageOptions.ImageIndex = 12;
            this.btn_calendar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_calendar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btn_calendar.ImageOptions.SvgImage")));
            this.btn_calendar.Location = new System.Drawing.Point(652, 6);
            this.btn_calendar.Name = "btn_calendar";
            this.btn_calendar.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_calendar.Size = new System.Drawing.Size(64, 64);
            this.btn_calendar.TabIndex = 1;
            this.btn_calendar.ToolTip = "Calance";
            this.btn_calendar.Click += new System.EventHandler(this.Btn_calendar_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel4.Controls.Add(this.gcData);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(10, 86);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(716, 328);
            this.panel4.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel3.Controls.Add(this.lab_period);
            this.panel3.Controls.Add(this.btn_calendar);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(10, 10);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.panel3.Size = new System.Drawing.Size(716, 76);
            this.panel3.TabIndex = 0;
            // 
            // lab_period
            // 
            this.lab_period.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lab_period.Appearance.Options.UseFont = true;
            this.lab_period.Appearance.Options.UseTextOptions = true;
            this.lab_period.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lab_period.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lab_period.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lab_period.Dock = System.Windows.Forms.DockStyle.Left;
            this.lab_period.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lab_period.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.lab_period.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lab_period.Location = new System.Drawing.Point(0, 6);
            this.lab_period.Margin = new System.Windows.Forms.Padding(0);
            this.lab_period.Name = "lab_period";
            this.lab_period.Size = new System.Drawing.Size(472, 64);
            this.lab_period.TabIndex = 23;
            this.lab_period.Text = "lab_period";
            this.lab_period.UseMnemonic = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel2.Controls.Add(this.lab_detail_current_amount_value);
            this.panel2.Controls.Add(this.lab_detail_outcome_amount_value);
            this.panel2.Controls.Add(this.lab_detail_income_amount_value);
            this.panel2.Controls.Add(this.lab_detail_start_amount_value);
            this.panel2.Controls.Add(this.lab_header_amount_vlaue);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(10, 414);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(716, 138);
            this.panel2.TabIndex = 2;
            // 
            // lab_detail_current_amount_value
            // 
            this.lab_detail_current_amount_value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_detail_current_amount_value.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lab_detail_current_amount_value.Appearance.Options.UseFont = true;
            this.lab_detail_current_amount_value.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lab_detail_current_amount_value.Location = new System.Drawing.Point(0, 111);
            this.lab_detail_current_amount_value.Name = "lab_detail_current_amount_value";
            this.lab_detail_current_amount_value.ShowLineShadow = false;
            this.lab_detail_current_amount_value.Size = new System.Drawing.Size(145, 17);
            this.lab_detail_current_amount_value.TabIndex = 4;
            this.lab_detail_current_amount_value.Text = "lab_detail_current_amount_value";
            // 
            // lab_detail_outcome_amount_value
            // 
            this.lab_detail_outcome_amount_value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_detail_outcome_amount_value.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lab_detail_outcome_amount_value.Appearance.Options.UseFont = true;
            this.lab_detail_outcome_amount_value.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lab_detail_outcome_amount_value.Location = new System.Drawing.Point(0, 88);
            this.lab_detail_outcome_amount_value.Name = "lab_detail_outcome_amount_value";
            this.lab_detail_outcome_amount_value.ShowLineShadow = false;
            this.lab_detail_outcome_amount_value.Size = new System.Drawing.Size(77, 17);
            this.lab_detail_outcome_amount_value.TabIndex = 3;
            this.lab_detail_outcome_amount_value.Text = "lab_detail_outcome_amount_value";
            // 
            // lab_detail_income_amount_value
            // 
            this.lab_detail_income_amount_value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_detail_income_amount_value.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lab_detail_income_amount_value.Appearance.Options.UseFont = true;
            this.lab_detail_income_amount_value.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lab_detail_income_amount_value.Location = new System.Drawing.Point(0, 65);
            this.lab_detail_income_amount_value.Name = "lab_detail_income_amount_value";
            this.lab_detail_income_amount_value.ShowLineShadow = false;
            this.lab_detail_income_amount_value.Size = new System.Drawing.Size(81, 17);
            this.lab_detail_income_amount_value.TabIndex = 2;
            this.lab_detail_income_amount_value.Text = "lab_detail_income_amount_value";
            // 
            // lab_detail_start_amount_value
            // 
            this.lab_detail_start_amount_value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_detail_start_amount_value.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lab_detail_start_amount_value.Appearance.Options.UseFont = true;
            this.lab_detail_start_amount_value.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lab_detail_start_amount_value.Location = new System.Drawing.Point(0, 42);
            this.lab_detail_start_amount_value.Name = "lab_detail_start_amount_value";
            this.lab_detail_start_amount_value.ShowLineShadow = false;
            this.lab_detail_start_amount_value.Size = new System.Drawing.Size(152, 17);
            this.lab_detail_start_amount_value.TabIndex = 1;
            this.lab_detail_start_amount_value.Text = "lab_detail_start_amount_value";
            // 
            // lab_header_amount_vlaue
            // 
            this.lab_header_amount_vlaue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_header_amount_vlaue.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lab_header_amount_vlaue.Appearance.Options.UseFont = true;
            this.lab_header_amount_vlaue.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lab_header_amount_vlaue.Location = new System.Drawing.Point(0, 11);
            this.lab_header_amount_vlaue.Name = "lab_header_amount_vlaue";
            this.lab_header_amount_vlaue.ShowLineShadow = false;
            this.lab_header_amount_vlaue.Size = new System.Drawing.Size(119, 25);
            this.lab_header_amount_vlaue.TabIndex = 0;
            this.lab_header_amount_vlaue.Text = "lab_header_amount_vlaue";
            // 
            // frm_cash_journal_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 670);
            this.ControlBox = false;
            this.IconOptions.ShowIcon = false;
            this.MinimumSize = new System.Drawing.Size(0, 670);
            this.Name = "frm_cash_journal_list";
            this.Text = "Column 1";
            this.Load += new System.EventHandler(this.Frm_cash_journal_list_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
