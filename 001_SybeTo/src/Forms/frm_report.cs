/*
 * Shows a retail sales report for the current counter over a date range that starts as today. On
 * load, LoadLanguage fills the translated captions and the period text, and then GetData asks
 * PersistentRetail.Report for payments, sale details and sale counters. GetData binds the payments
 * and sale details to the two grids and works out the total, the sale and return counts, and an
 * average per net sale for the summary panels. The period button replaces start_date and end_date
 * through frm_period_select and runs GetData again, so those two fields are the state that every
 * step reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SybeTo.Persistents.Retail;
using DevExpress.XtraSplashScreen;
using DevExpress.Utils.Svg;

namespace SybeTo.Forms
{
    /// <summary>
    /// Report Form for Counter
    /// </summary>
    public class frm_report : frm_base
    {
        /// <summary>
        /// Inclusive start of the report window; the constructor sets it to midnight today.
        /// </summary>
        DateTime start_date;
        /// <summary>
        /// Inclusive end of the report window; the constructor sets it to 23:59:59 today, so the
        /// default range covers one calendar day.
        /// </summary>
        DateTime end_date;
        /// <summary>
        /// Data source for Report; its ErrorNo and ErrorDescription are read right after each call
        /// to detect failure.
        /// </summary>
        PersistentRetail persistent;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panel_period;
        private DevExpress.XtraEditors.SimpleButton btn_period;
        private DevExpress.XtraEditors.PanelControl panel_sale_details;
        private DevExpress.XtraGrid.GridControl gc_sale_details;
        private DevExpress.XtraEditors.LabelControl lbl_sale_details;
        private System.Windows.Forms.TableLayoutPanel tlp_summary;
        private DevExpress.XtraEditors.PanelControl panel_average;
        private DevExpress.XtraEditors.LabelControl lbl_average_value;
        private DevExpress.XtraEditors.LabelControl lbl_average;
        private DevExpress.XtraEditors.PanelControl panel_counts;
        private DevExpress.XtraEditors.PanelControl panel_total;
        private DevExpress.XtraEditors.LabelControl lbl_total_value;
        private DevExpress.XtraEditors.LabelControl lbl_total;
        private System.Windows.Forms.PictureBox pic_average;
        private System.Windows.Forms.PictureBox pic_counts;
        private System.Windows.Forms.PictureBox pic_total;
        private DevExpress.XtraEditors.PanelControl panel_payments;
        private DevExpress.XtraGrid.GridControl gc_payments;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_payments;
        private DevExpress.XtraGrid.Columns.GridColumn col_payment_type;
        private DevExpress.XtraGrid.Columns.GridColumn col_payment_sale;
        private DevExpress.XtraGrid.Columns.GridColumn col_payment_return;
        private DevExpress.XtraEditors.LabelControl lbl_payments;
        private DevExpress.XtraGrid.Columns.GridColumn col_payment_total;
        private System.Windows.Forms.TableLayoutPanel tlp_counts;
        private DevExpress.XtraEditors.LabelControl lbl_return_count;
        private DevExpress.XtraEditors.LabelControl lbl_return;
        private DevExpress.XtraEditors.LabelControl lbl_sale_count;
        private DevExpress.XtraEditors.LabelControl lbl_sale;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bgv_sale_details;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_sale_qty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_price;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_discount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_sale_amount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_return_qty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_return_amount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_return_balance;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_summary_return_qty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_summary_return_amount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_summary_balance;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand band_sale;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand band_return;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand band_summary;
        private DevExpress.XtraEditors.LabelControl lbl_period;

        /// <summary>
        /// Shows Report from Retail.Report
        /// </summary>
        public frm_report()
        {
            // Both bounds are built from DateTime.Now before InitializeComponent, so LoadLanguage
            // can show a valid period when the form loads.
            start_date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            end_date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);

            InitializeComponent();

            persistent = new PersistentRetail();

            // Hidden after InitializeComponent has styled it, so the report offers only the cancel
            // button, which LoadLanguage captions "Close".
            btn_ok.Hide();

            this.InitializeForm();

            // Grows the form to its minimum size if the current size is smaller.
            if (Height < MinimumSize.Height)
            {
                Height = MinimumSize.Height;
            }

            if (Width < MinimumSize.Width)
            {
                Width = MinimumSize.Width;
            }
        }

        /// <summary>
        /// Load handler wired in InitializeComponent; captions must be set first because
        /// LoadLanguage resets the summary labels to zero, which GetData then overwrites.
        /// </summary>
        private void BackendSaleForm_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            GetData();
        }

        /// <summary>
        /// Replaces only the first ordinal match, so two calls fill two identical placeholders in
        /// order; if oldValue is absent, the text comes back unchanged.
        /// </summary>
        private static string ReplaceFirst(string text, string oldValue, string newValue)
        {
            int index = text.IndexOf(oldValue, StringComparison.Ordinal);
            // For example, "From DDMMYYYY To DDMMYYYY" becomes "From 01/02/2024 To DDMMYYYY" on
            // the first call, and the second call fills the remaining token.
            return index < 0 ? text : text.Substring(0, index) + newValue + text.Substring(index + oldValue.Length);
        }

        private void LoadLanguage()
        {
            // The counter code is left-padded with zeros to five characters, so 42 is shown as
            // "00042".
            page_name.Text = Global.Languages.GetValue("Report") + " " + Global.Session.counter_code.ToString().PadLeft(5, '0');
            string period = Global.Languages.GetValue("Report Period From DDMMYYYY To DDMMYYYY");
            // The inner call puts the start date into the first placeholder and the outer call
            // puts the end date into the next one; a translation without the tokens is shown as
            // is.
            period = ReplaceFirst(ReplaceFirst(period, "DDMMYYYY", start_date.ToShortDateString()), "DDMMYYYY", end_date.ToShortDateString());
            lbl_period.Text = period;

            btn_period.ToolTip = Global.Languages.GetValue("Select Date");
            btn_cancel.Text = Global.Languages.GetValue("Close");
            lbl_total.Text = Global.Languages.GetValue("Total")+":";
            lbl_sale.Text = Global.Languages.GetValue("Sale") + ":";
            lbl_return.Text = Global.Languages.GetValue("Return") + ":";
            lbl_average.Text = Global.Languages.GetValue("Payment") + ":";
            lbl_payments.Text = Global.Languages.GetValue("Payment Method") + ":";
            lbl_sale_details.Text = Global.Languages.GetValue("Sale Details") + ":";
            col_payment_type.Caption = Global.Languages.GetValue("Payment Type");
            col_payment_sale.Caption = Global.Languages.GetValue("Sale");
            col_payment_return.Caption = Global.Languages.GetValue("Return");
            col_payment_total.Caption = Global.Languages.GetValue("Total");
            band_sale.Caption = Global.Languages.GetValue("Sale");
            band_return.Caption = Global.Languages.GetValue("Return");
            band_summary.Caption = Global.Languages.GetValue("Summary");
            col_sale_qty.Caption = Global.Languages.GetValue("Qty");
            col_price.Caption = Global.Languages.GetValue("Price");
            col_discount.Caption = Global.Languages.GetValue("Discount");
            col_sale_amount.Caption = Global.Languages.GetValue("Total");
            col_return_qty.Caption = Global.Languages.GetValue("Qty");
            col_return_amount.Caption = Global.Languages.GetValue("Return");
            col_return_balance.Caption = Global.Languages.GetValue("Balance");
            col_summary_return_qty.Caption = Global.Languages.GetValue("Return Qty");
            col_summary_return_amount.Caption = Global.Languages.GetValue("Return Amount");
            col_summary_balance.Caption = Global.Languages.GetValue("Balance Amount");
            // These zero values stay visible only until GetData fills in real figures, or stay if
            // it exits early.
            lbl_sale_count.Text = "0";
            lbl_return_count.Text = "0";
            lbl_total_value.Text = string.Format("{0:C}", 0);
            lbl_average_value.Text = string.Format("{0:C}", 0);
        }

        /// <summary>
        /// Loads the report for start_date to end_date and fills the grids and the three summary
        /// panels; it has no catch, so an exception from Report propagates after the finally block
        /// runs.
        /// </summary>
        private void GetData()
        {
            IOverlaySplashScreenHandle splash = null;

            try
            {
                splash = ShowProgressPanel();
                gv_payments.ShowLoadingPanel();
                bgv_sale_details.ShowLoadingPanel();

                // A positive ErrorNo after this call marks a failure, and the report is not used
                // in that case.
                Models.Retail.Report report = persistent.Report(start_date, end_date);

                if (persistent.ErrorNo > 0)
                {
                    CloseProgressPanel(splash);
                    gv_payments.HideLoadingPanel();
                    bgv_sale_details.HideLoadingPanel();
                    // Hides the splash and the loading panels, reports the error with frm_message
                    // and leaves the earlier grid contents in place.
                    new frm_message(new Models.Errors.Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                    return;
                }

                if (report == null)
                {
                    return;
                }

                // BeginUpdate/EndUpdate wrap each rebinding so the grid redraws once after the new
                // DataSource is set.
                gc_payments.BeginUpdate();
                gc_payments.DataSource = report.payments;
                gc_payments.EndUpdate();
                gv_payments.HideLoadingPanel();

                gc_sale_details.BeginUpdate();
                gc_sale_details.DataSource = report.sale_details;
                gc_sale_details.EndUpdate();
                bgv_sale_details.HideLoadingPanel();

                long purchases = 0;
                long returns = 0;
                // Each counter row adds its sale_counter to returns when is_return is true and to
                // purchases otherwise.
                foreach (Models.Retail.ReportSaleCounter counter in report.counter)
                {
                    if (counter.is_return)
                    {
                        returns += counter.sale_counter;
                    }
                    else
                    {
                        purchases += counter.sale_counter;
                    }
                }

                lbl_sale_count.Text = purchases.ToString("N0");
                lbl_return_count.Text = returns.ToString("N0");

                decimal total = 0;
                // Sums sale_amount minus return_amount over every detail row, which is the same
                // figure as the footer sum of the grid's Balance Amount column.
                foreach (Models.Retail.ReportSaleDetails sd in report.sale_details)
                {
                    total += (sd.sale_amount - sd.return_amount);
                }

                lbl_total_value.Text = total.ToString("N2");

                decimal balance = 0;
                // Average per net sale: a total of 150.00 with 12 sales and 2 returns gives 150 /
                // 10 = 15.00. Zero or negative net counts give 0, which avoids a decimal divide by
                // zero.
                if ((purchases - returns) > 0)
                {
                    // Math.Round with two digits uses banker's rounding by default, so 10 / 3
                    // gives 3.33.
                    balance = Math.Round(total / (purchases - returns), 2);
                }
                else
                {
                    balance = 0;
                }

                lbl_average_value.Text = balance.ToString("N2");

                CloseProgressPanel(splash);
            }
            finally
            {
                // Runs on every exit, including the error return, the null-report return and
                // exceptions.
                CloseProgressPanel(splash);
            }
        }

        /// <summary>
        /// Opens the period dialog seeded with the current range. Cancelling keeps the old dates
        /// and does not reload.
        /// </summary>
        private void btn_period_Click(object sender, EventArgs e)
        {
            frm_period_select frm = new frm_period_select(start_date, end_date);
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // Both bounds are taken from the dialog only after OK, then the period label is
            // rebuilt the same way LoadLanguage builds it.
            start_date = frm.start_date;
            end_date = frm.end_date;

            string period = Global.Languages.GetValue("Report Period From DDMMYYYY To DDMMYYYY");
            period = ReplaceFirst(ReplaceFirst(period, "DDMMYYYY", start_date.ToShortDateString()), "DDMMYYYY", end_date.ToShortDateString());
            lbl_period.Text = period;

            // Reloads the grids and summaries for the new range.
            GetData();
        }

        /// <summary>
        /// Disposes designer components when disposing explicitly, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Grid FieldName values must match the report model's property names.
        /// The unbound columns compute balance_qty as sale_qty minus return_qty, and the summary
        /// and payment totals as sale_amount minus return_amount. This method also wires
        /// btn_period.Click and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_report));
            this.tlp_summary = new System.Windows.Forms.TableLayoutPanel();
            this.panel_average = new DevExpress.XtraEditors.PanelControl();
            this.lbl_average_value = new DevExpress.XtraEditors.LabelControl();
            this.lbl_average = new DevExpress.XtraEditors.LabelControl();
            this.pic_average = new System.Windows.Forms.PictureBox();
            this.panel_counts = new DevExpress.XtraEditors.PanelControl();
            this.tlp_counts = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_return_count = new DevExpress.XtraEditors.LabelControl();
            this.lbl_return = new DevExpress.XtraEditors.LabelControl();
            this.lbl_sale_count = new DevExpress.XtraEditors.LabelControl();
            this.lbl_sale = new DevExpress.XtraEditors.LabelControl();
            this.pic_counts = new System.Windows.Forms.PictureBox();
            this.panel_total = new DevExpress.XtraEditors.PanelControl();
            this.lbl_total_value = new DevExpress.XtraEditors.LabelControl();
            this.lbl_total = new DevExpress.XtraEditors.LabelControl();
            this.pic_total = new System.Windows.Forms.PictureBox();
            this.panel_period = new DevExpress.XtraEditors.PanelControl();
            this.lbl_period = new DevExpress.XtraEditors.LabelControl();
            this.btn_period = new DevExpress.XtraEditors.SimpleButton();
            this.panel_sale_details = new DevExpress.XtraEditors.PanelControl();
            this.gc_sale_details = new DevExpress.XtraGrid.GridControl();
            this.bgv_sale_details = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.band_sale = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.col_sale_qty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_price = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_discount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_sale_amount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.band_return = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.col_return_qty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_return_amount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_return_balance = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.band_summary = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.col_summary_return_qty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_summary_return_amount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_summary_balance = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.lbl_sale_details = new DevExpress.XtraEditors.LabelControl();
            this.panel_payments = new DevExpress.XtraEditors.PanelControl();
            this.gc_payments = new DevExpress.XtraGrid.GridControl();
            this.gv_payments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_payment_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_payment_sale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_payment_return = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_payment_total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lbl_payments = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            this.tlp_summary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_average)).BeginInit();
            this.panel_average.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_average)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_counts)).BeginInit();
            this.panel_counts.SuspendLayout();
            this.tlp_counts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_counts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_total)).BeginInit();
            this.panel_total.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_period)).BeginInit();
            this.panel_period.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_sale_details)).BeginInit();
            this.panel_sale_details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_sale_details)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgv_sale_details)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_payments)).BeginInit();
            this.panel_payments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_payments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_payments)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Appearance.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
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
            this.btn_ok.Location = new System.Drawing.Point(642, 10);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(950, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 732);
            this.panel_bottom.Size = new System.Drawing.Size(960, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(806, 10);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.panel_sale_details);
            this.panel_content.Controls.Add(this.panel_payments);
            this.panel_content.Controls.Add(this.tlp_summary);
            this.panel_content.Controls.Add(this.panel_period);
            this.panel_content.Size = new System.Drawing.Size(960, 682);
            // 
            // tlp_summary
            // 
            this.tlp_summary.ColumnCount = 3;
            this.tlp_summary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_summary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_summary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_summary.Controls.Add(this.panel_average, 0, 0);
            this.tlp_summary.Controls.Add(this.panel_counts, 0, 0);
            this.tlp_summary.Controls.Add(this.panel_total, 0, 0);
            this.tlp_summary.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlp_summary.Location = new System.Drawing.Point(10, 86);
            this.tlp_summary.Name = "tlp_summary";
            this.tlp_summary.RowCount = 1;
            this.tlp_summary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_summary.Size = new System.Drawing.Size(940, 83);
            this.tlp_summary.TabIndex = 1;
            // 
            // panel_average
            // 
            this.panel_average.Controls.Add(this.lbl_average_value);
            this.panel_average.Controls.Add(this.lbl_average);
            this.panel_average.Controls.Add(this.pic_average);
            this.panel_average.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_average.Location = new System.Drawing.Point(629, 3);
            this.panel_average.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.panel_average.Name = "panel_average";
            this.panel_average.Padding = new System.Windows.Forms.Padding(6);
            this.panel_average.Size = new System.Drawing.Size(311, 77);
            this.panel_average.TabIndex = 2;
            // 
            // lbl_average_value
            // 
            this.lbl_average_value.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.lbl_average_value.Appearance.Options.UseFont = true;
            this.lbl_average_value.Appearance.Options.UseTextOptions = true;
            this.lbl_average_value.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_average_value.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_average_value.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_average_value.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_average_value.Location = new System.Drawing.Point(56, 32);
            this.lbl_average_value.Name = "lbl_average_value";
            this.lbl_average_value.Padding = new System.Windows.Forms.Padding(3);
            this.lbl_average_value.ShowLineShadow = false;
            this.lbl_average_value.Size = new System.Drawing.Size(247, 35);
            this.lbl_average_value.TabIndex = 1;
            this.lbl_average_value.Text = "0.00";
            // 
            // lbl_average
            // 
            this.lbl_average.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_average.Appearance.Options.UseFont = true;
            this.lbl_average.Appearance.Options.UseTextOptions = true;
            this.lbl_average.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_average.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_average.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_average.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_average.Location = new System.Drawing.Point(56, 8);
            this.lbl_average.Name = "lbl_average";
            this.lbl_average.ShowLineShadow = false;
            this.lbl_average.Size = new System.Drawing.Size(247, 24);
            this.lbl_average.TabIndex = 0;
            this.lbl_average.Text = "Payment:";
            // 
            // pic_average
            // 
            this.pic_average.Dock = System.Windows.Forms.DockStyle.Left;
            this.pic_average.Image = ((System.Drawing.Image)(resources.GetObject("pic_average.Image")));
            this.pic_average.Location = new System.Drawing.Point(8, 8);
            this.pic_average.Name = "pic_average";
            this.pic_average.Size = new System.Drawing.Size(48, 61);
            this.pic_average.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_average.TabIndex = 40;
            this.pic_average.TabStop = false;
            // 
            // panel_counts
            // 
            this.panel_counts.Controls.Add(this.tlp_counts);
            this.panel_counts.Controls.Add(this.pic_counts);
            this.panel_counts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_counts.Location = new System.Drawing.Point(316, 3);
            this.panel_counts.Name = "panel_counts";
            this.panel_counts.Padding = new System.Windows.Forms.Padding(6);
            this.panel_counts.Size = new System.Drawing.Size(307, 77);
            this.panel_counts.TabIndex = 1;
            // 
            // tlp_counts
            // 
            this.tlp_counts.ColumnCount = 2;
            this.tlp_counts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_counts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_counts.Controls.Add(this.lbl_return_count, 1, 1);
            this.tlp_counts.Controls.Add(this.lbl_return, 1, 0);
            this.tlp_counts.Controls.Add(this.lbl_sale_count, 0, 1);
            this.tlp_counts.Controls.Add(this.lbl_sale, 0, 0);
            this.tlp_counts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_counts.Location = new System.Drawing.Point(56, 8);
            this.tlp_counts.Name = "tlp_counts";
            this.tlp_counts.RowCount = 2;
            this.tlp_counts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_counts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_counts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_counts.Size = new System.Drawing.Size(243, 61);
            this.tlp_counts.TabIndex = 41;
            // 
            // lbl_return_count
            // 
            this.lbl_return_count.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_return_count.Appearance.Options.UseFont = true;
            this.lbl_return_count.Appearance.Options.UseTextOptions = true;
            this.lbl_return_count.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_return_count.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_return_count.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_return_count.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_return_count.Location = new System.Drawing.Point(124, 33);
            this.lbl_return_count.Name = "lbl_return_count";
            this.lbl_return_count.Padding = new System.Windows.Forms.Padding(3);
            this.lbl_return_count.ShowLineShadow = false;
            this.lbl_return_count.Size = new System.Drawing.Size(116, 24);
            this.lbl_return_count.TabIndex = 8;
            this.lbl_return_count.Text = "0";
            // 
            // lbl_return
            // 
            this.lbl_return.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbl_return.Appearance.Options.UseFont = true;
            this.lbl_return.Appearance.Options.UseTextOptions = true;
            this.lbl_return.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_return.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_return.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_return.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_return.Location = new System.Drawing.Point(124, 3);
            this.lbl_return.Name = "lbl_return";
            this.lbl_return.ShowLineShadow = false;
            this.lbl_return.Size = new System.Drawing.Size(116, 24);
            this.lbl_return.TabIndex = 7;
            this.lbl_return.Text = "Return:";
            // 
            // lbl_sale_count
            // 
            this.lbl_sale_count.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_sale_count.Appearance.Options.UseFont = true;
            this.lbl_sale_count.Appearance.Options.UseTextOptions = true;
            this.lbl_sale_count.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_sale_count.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_sale_count.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_sale_count.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_sale_count.Location = new System.Drawing.Point(3, 33);
            this.lbl_sale_count.Name = "lbl_sale_count";
            this.lbl_sale_count.Padding = new System.Windows.Forms.Padding(3);
            this.lbl_sale_count.ShowLineShadow = false;
            this.lbl_sale_count.Size = new System.Drawing.Size(115, 25);
            this.lbl_sale_count.TabIndex = 6;
            this.lbl_sale_count.Text = "0";
            // 
            // lbl_sale
            // 
            this.lbl_sale.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbl_sale.Appearance.Options.UseFont = true;
            this.lbl_sale.Appearance.Options.UseTextOptions = true;
            this.lbl_sale.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_sale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_sale.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_sale.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_sale.Location = new System.Drawing.Point(3, 3);
            this.lbl_sale.Name = "lbl_sale";
            this.lbl_sale.ShowLineShadow = false;
            this.lbl_sale.Size = new System.Drawing.Size(115, 24);
            this.lbl_sale.TabIndex = 5;
            this.lbl_sale.Text = "Sale:";
            // 
            // pic_counts
            // 
            this.pic_counts.Dock = System.Windows.Forms.DockStyle.Left;
            this.pic_counts.Image = ((System.Drawing.Image)(resources.GetObject("pic_counts.Image")));
            this.pic_counts.Location = new System.Drawing.Point(8, 8);
            this.pic_counts.Name = "pic_counts";
            this.pic_counts.Size = new System.Drawing.Size(48, 61);
            this.pic_counts.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_counts.TabIndex = 40;
            this.pic_counts.TabStop = false;
            // 
            // panel_total
            // 
            this.panel_total.Controls.Add(this.lbl_total_value);
            this.panel_total.Controls.Add(this.lbl_total);
            this.panel_total.Controls.Add(this.pic_total);
            this.panel_total.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_total.Location = new System.Drawing.Point(0, 3);
            this.panel_total.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.panel_total.Name = "panel_total";
            this.panel_total.Padding = new System.Windows.Forms.Padding(6);
            this.panel_total.Size = new System.Drawing.Size(310, 77);
            this.panel_total.TabIndex = 0;
            // 
            // lbl_total_value
            // 
            this.lbl_total_value.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.lbl_total_value.Appearance.Options.UseFont = true;
            this.lbl_total_value.Appearance.Options.UseTextOptions = true;
            this.lbl_total_value.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_total_value.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_total_value.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_total_value.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_total_value.Location = new System.Drawing.Point(56, 32);
            this.lbl_total_value.Name = "lbl_total_value";
            this.lbl_total_value.Padding = new System.Windows.Forms.Padding(3);
            this.lbl_total_value.ShowLineShadow = false;
            this.lbl_total_value.Size = new System.Drawing.Size(246, 35);
            this.lbl_total_value.TabIndex = 1;
            this.lbl_total_value.Text = "0.00";
            // 
            // lbl_total
            // 
            this.lbl_total.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbl_total.Appearance.Options.UseFont = true;
            this.lbl_total.Appearance.Options.UseTextOptions = true;
            this.lbl_total.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_total.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_total.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_total.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_total.Location = new System.Drawing.Point(56, 8);
            this.lbl_total.Name = "lbl_total";
            this.lbl_total.ShowLineShadow = false;
            this.lbl_total.Size = new System.Drawing.Size(246, 24);
            this.lbl_total.TabIndex = 0;
            this.lbl_total.Text = "Total:";
            // 
            // pic_total
            // 
            this.pic_total.Dock = System.Windows.Forms.DockStyle.Left;
            this.pic_total.Image = ((System.Drawing.Image)(resources.GetObject("pic_total.Image")));
            this.pic_total.Location = new System.Drawing.Point(8, 8);
            this.pic_total.Name = "pic_total";
            this.pic_total.Size = new System.Drawing.Size(48, 61);
            this.pic_total.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_total.TabIndex = 3;
            this.pic_total.TabStop = false;
            // 
            // panel_period
            // 
            this.panel_period.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_period.Controls.Add(this.lbl_period);
            this.panel_period.Controls.Add(this.btn_period);
            this.panel_period.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_period.Location = new System.Drawing.Point(10, 10);
            this.panel_period.Name = "panel_period";
            this.panel_period.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.panel_period.Size = new System.Drawing.Size(940, 76);
            this.panel_period.TabIndex = 0;
            // 
            // lbl_period
            // 
            this.lbl_period.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_period.Appearance.Options.UseFont = true;
            this.lbl_period.Appearance.Options.UseTextOptions = true;
            this.lbl_period.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_period.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lbl_period.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbl_period.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_period.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_period.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lbl_period.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.lbl_period.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lbl_period.Location = new System.Drawing.Point(0, 6);
            this.lbl_period.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_period.Name = "lbl_period";
            this.lbl_period.Size = new System.Drawing.Size(472, 64);
            this.lbl_period.TabIndex = 23;
            this.lbl_period.Text = "Report Period";
            this.lbl_period.UseMnemonic = false;
            // 
            // btn_period
            // 
            this.btn_period.AllowFocus = false;
            this.btn_period.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.btn_period.Appearance.Options.UseFont = true;
            this.btn_period.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_period.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_period.ImageOptions.ImageIndex = 12;
            this.btn_period.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_period.ImageOptions.SvgImage = ((SvgImage)(resources.GetObject("btn_period.ImageOptions.SvgImage")));
            this.btn_period.Location = new System.Drawing.Point(876, 6);
            this.btn_period.Name = "btn_period";
            this.btn_period.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_period.Size = new System.Drawing.Size(64, 64);
            this.btn_period.TabIndex = 2;
            this.btn_period.ToolTip = "Select Date";
            this.btn_period.Click += new System.EventHandler(this.btn_period_Click);
            // 
            // panel_sale_details
            // 
            this.panel_sale_details.Controls.Add(this.gc_sale_details);
            this.panel_sale_details.Controls.Add(this.lbl_sale_details);
            this.panel_sale_details.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_sale_details.Location = new System.Drawing.Point(10, 469);
            this.panel_sale_details.Name = "panel_sale_details";
            this.panel_sale_details.Padding = new System.Windows.Forms.Padding(6);
            this.panel_sale_details.Size = new System.Drawing.Size(940, 213);
            this.panel_sale_details.TabIndex = 3;
            // 
            // gc_sale_details
            // 
            this.gc_sale_details.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_sale_details.Location = new System.Drawing.Point(8, 37);
            this.gc_sale_details.MainView = this.bgv_sale_details;
            this.gc_sale_details.Name = "gc_sale_details";
            this.gc_sale_details.Size = new System.Drawing.Size(924, 168);
            this.gc_sale_details.TabIndex = 1;
            this.gc_sale_details.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bgv_sale_details});
            // 
            // bgv_sale_details
            // 
            this.bgv_sale_details.Appearance.BandPanel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.bgv_sale_details.Appearance.BandPanel.Options.UseFont = true;
            this.bgv_sale_details.Appearance.BandPanel.Options.UseTextOptions = true;
            this.bgv_sale_details.Appearance.BandPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgv_sale_details.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.bgv_sale_details.Appearance.Empty.Options.UseBackColor = true;
            this.bgv_sale_details.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.bgv_sale_details.Appearance.FooterPanel.Options.UseFont = true;
            this.bgv_sale_details.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.bgv_sale_details.Appearance.HeaderPanel.Options.UseFont = true;
            this.bgv_sale_details.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.bgv_sale_details.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgv_sale_details.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bgv_sale_details.Appearance.Row.Options.UseFont = true;
            this.bgv_sale_details.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.band_sale,
            this.band_return,
            this.band_summary});
            this.bgv_sale_details.ColumnPanelRowHeight = 30;
            this.bgv_sale_details.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.col_sale_qty,
            this.col_price,
            this.col_discount,
            this.col_sale_amount,
            this.col_return_qty,
            this.col_return_amount,
            this.col_return_balance,
            this.col_summary_return_qty,
            this.col_summary_return_amount,
            this.col_summary_balance});
            this.bgv_sale_details.GridControl = this.gc_sale_details;
            this.bgv_sale_details.Name = "bgv_sale_details";
            this.bgv_sale_details.OptionsBehavior.Editable = false;
            this.bgv_sale_details.OptionsMenu.EnableColumnMenu = false;
            this.bgv_sale_details.OptionsMenu.EnableFooterMenu = false;
            this.bgv_sale_details.OptionsMenu.EnableGroupPanelMenu = false;
            this.bgv_sale_details.OptionsMenu.ShowAutoFilterRowItem = false;
            this.bgv_sale_details.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.bgv_sale_details.OptionsMenu.ShowSplitItem = false;
            this.bgv_sale_details.OptionsView.ShowDetailButtons = false;
            this.bgv_sale_details.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.bgv_sale_details.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.bgv_sale_details.OptionsView.ShowFooter = true;
            this.bgv_sale_details.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.bgv_sale_details.OptionsView.ShowGroupPanel = false;
            this.bgv_sale_details.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.bgv_sale_details.OptionsView.ShowIndicator = false;
            this.bgv_sale_details.RowHeight = 22;
            // 
            // band_sale
            // 
            this.band_sale.Caption = "Sale";
            this.band_sale.Columns.Add(this.col_sale_qty);
            this.band_sale.Columns.Add(this.col_price);
            this.band_sale.Columns.Add(this.col_discount);
            this.band_sale.Columns.Add(this.col_sale_amount);
            this.band_sale.Name = "band_sale";
            this.band_sale.VisibleIndex = 0;
            this.band_sale.Width = 387;
            // 
            // col_sale_qty
            // 
            this.col_sale_qty.Caption = "Qty";
            this.col_sale_qty.DisplayFormat.FormatString = "N0";
            this.col_sale_qty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_sale_qty.FieldName = "sale_qty";
            this.col_sale_qty.Name = "col_sale_qty";
            this.col_sale_qty.OptionsColumn.FixedWidth = true;
            this.col_sale_qty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "sale_qty", "{0:N0}")});
            this.col_sale_qty.Visible = true;
            // 
            // col_price
            // 
            this.col_price.Caption = "Price";
            this.col_price.FieldName = "price";
            this.col_price.Name = "col_price";
            this.col_price.Visible = true;
            this.col_price.Width = 147;
            // 
            // col_discount
            // 
            this.col_discount.Caption = "Discount";
            this.col_discount.FieldName = "discount";
            this.col_discount.Name = "col_discount";
            this.col_discount.OptionsColumn.FixedWidth = true;
            this.col_discount.Visible = true;
            this.col_discount.Width = 90;
            // 
            // col_sale_amount
            // 
            this.col_sale_amount.Caption = "Total";
            this.col_sale_amount.FieldName = "sale_amount";
            this.col_sale_amount.Name = "col_sale_amount";
            this.col_sale_amount.OptionsColumn.FixedWidth = true;
            this.col_sale_amount.Visible = true;
            // 
            // band_return
            // 
            this.band_return.Caption = "Return";
            this.band_return.Columns.Add(this.col_return_qty);
            this.band_return.Columns.Add(this.col_return_amount);
            this.band_return.Columns.Add(this.col_return_balance);
            this.band_return.Name = "band_return";
            this.band_return.VisibleIndex = 1;
            this.band_return.Width = 225;
            // 
            // col_return_qty
            // 
            this.col_return_qty.Caption = "Qty";
            this.col_return_qty.DisplayFormat.FormatString = "N0";
            this.col_return_qty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_return_qty.FieldName = "return_qty";
            this.col_return_qty.Name = "col_return_qty";
            this.col_return_qty.OptionsColumn.FixedWidth = true;
            this.col_return_qty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "return_qty", "{0:N0}")});
            this.col_return_qty.Visible = true;
            // 
            // col_return_amount
            // 
            this.col_return_amount.Caption = "Return";
            this.col_return_amount.DisplayFormat.FormatString = "N2";
            this.col_return_amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_return_amount.FieldName = "return_amount";
            this.col_return_amount.Name = "col_return_amount";
            this.col_return_amount.OptionsColumn.FixedWidth = true;
            this.col_return_amount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "return_amount", "{0:N2}")});
            this.col_return_amount.Visible = true;
            // 
            // col_return_balance
            // 
            this.col_return_balance.Caption = "Balance";
            this.col_return_balance.DisplayFormat.FormatString = "N0";
            this.col_return_balance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_return_balance.FieldName = "balance_qty";
            this.col_return_balance.Name = "col_return_balance";
            this.col_return_balance.OptionsColumn.FixedWidth = true;
            this.col_return_balance.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "balance_qty", "{0:N0}")});
            this.col_return_balance.UnboundExpression = "[sale_qty] - [return_qty]";
            this.col_return_balance.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.col_return_balance.Visible = true;
            // 
            // band_summary
            // 
            this.band_summary.Caption = "Summary";
            this.band_summary.Columns.Add(this.col_summary_return_qty);
            this.band_summary.Columns.Add(this.col_summary_return_amount);
            this.band_summary.Columns.Add(this.col_summary_balance);
            this.band_summary.Name = "band_summary";
            this.band_summary.VisibleIndex = 2;
            this.band_summary.Width = 225;
            // 
            // col_summary_return_qty
            // 
            this.col_summary_return_qty.Caption = "Return Qty";
            this.col_summary_return_qty.DisplayFormat.FormatString = "N0";
            this.col_summary_return_qty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_summary_return_qty.FieldName = "summary_return_qty";
            this.col_summary_return_qty.Name = "col_summary_return_qty";
            this.col_summary_return_qty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "summary_return_qty", "{0:N0}")});
            this.col_summary_return_qty.UnboundExpression = "[return_qty]";
            this.col_summary_return_qty.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.col_summary_return_qty.Visible = true;
            // 
            // col_summary_return_amount
            // 
            this.col_summary_return_amount.Caption = "Return Amount";
            this.col_summary_return_amount.DisplayFormat.FormatString = "N2";
            this.col_summary_return_amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_summary_return_amount.FieldName = "summary_return_amount";
            this.col_summary_return_amount.Name = "col_summary_return_amount";
            this.col_summary_return_amount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "summary_return_amount", "{0:N2}")});
            this.col_summary_return_amount.UnboundExpression = "[return_amount]";
            this.col_summary_return_amount.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.col_summary_return_amount.Visible = true;
            // 
            // col_summary_balance
            // 
            this.col_summary_balance.Caption = "Balance Amount";
            this.col_summary_balance.DisplayFormat.FormatString = "N2";
            this.col_summary_balance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_summary_balance.FieldName = "summary_balance";
            this.col_summary_balance.Name = "col_summary_balance";
            this.col_summary_balance.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "summary_balance", "{0:N2}")});
            this.col_summary_balance.UnboundExpression = "[sale_amount] - [return_amount]";
            this.col_summary_balance.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.col_summary_balance.Visible = true;
            // 
            // lbl_sale_details
            // 
            this.lbl_sale_details.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_sale_details.Appearance.Options.UseFont = true;
            this.lbl_sale_details.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_sale_details.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_sale_details.Location = new System.Drawing.Point(8, 8);
            this.lbl_sale_details.Name = "lbl_sale_details";
            this.lbl_sale_details.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lbl_sale_details.ShowLineShadow = false;
            this.lbl_sale_details.Size = new System.Drawing.Size(390, 29);
            this.lbl_sale_details.TabIndex = 0;
            this.lbl_sale_details.Text = "Sale Details:";
            // 
            // panel_payments
            // 
            this.panel_payments.Controls.Add(this.gc_payments);
            this.panel_payments.Controls.Add(this.lbl_payments);
            this.panel_payments.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_payments.Location = new System.Drawing.Point(10, 169);
            this.panel_payments.Name = "panel_payments";
            this.panel_payments.Padding = new System.Windows.Forms.Padding(6);
            this.panel_payments.Size = new System.Drawing.Size(940, 300);
            this.panel_payments.TabIndex = 2;
            // 
            // gc_payments
            // 
            this.gc_payments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_payments.Location = new System.Drawing.Point(8, 37);
            this.gc_payments.MainView = this.gv_payments;
            this.gc_payments.Name = "gc_payments";
            this.gc_payments.Size = new System.Drawing.Size(924, 255);
            this.gc_payments.TabIndex = 1;
            this.gc_payments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_payments});
            // 
            // gv_payments
            // 
            this.gv_payments.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gv_payments.Appearance.Empty.Options.UseBackColor = true;
            this.gv_payments.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gv_payments.Appearance.FooterPanel.Options.UseFont = true;
            this.gv_payments.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gv_payments.Appearance.HeaderPanel.Options.UseFont = true;
            this.gv_payments.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_payments.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_payments.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gv_payments.Appearance.Row.Options.UseFont = true;
            this.gv_payments.ColumnPanelRowHeight = 30;
            this.gv_payments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_payment_type,
            this.col_payment_sale,
            this.col_payment_return,
            this.col_payment_total});
            this.gv_payments.GridControl = this.gc_payments;
            this.gv_payments.Name = "gv_payments";
            this.gv_payments.OptionsBehavior.Editable = false;
            this.gv_payments.OptionsMenu.EnableColumnMenu = false;
            this.gv_payments.OptionsMenu.EnableFooterMenu = false;
            this.gv_payments.OptionsMenu.EnableGroupPanelMenu = false;
            this.gv_payments.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gv_payments.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gv_payments.OptionsMenu.ShowSplitItem = false;
            this.gv_payments.OptionsView.ShowDetailButtons = false;
            this.gv_payments.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.gv_payments.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gv_payments.OptionsView.ShowFooter = true;
            this.gv_payments.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gv_payments.OptionsView.ShowGroupPanel = false;
            this.gv_payments.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gv_payments.OptionsView.ShowIndicator = false;
            this.gv_payments.RowHeight = 30;
            // 
            // col_payment_type
            // 
            this.col_payment_type.Caption = "Payment Type";
            this.col_payment_type.FieldName = "payment_type";
            this.col_payment_type.Name = "col_payment_type";
            this.col_payment_type.Visible = true;
            this.col_payment_type.VisibleIndex = 0;
            this.col_payment_type.Width = 137;
            // 
            // col_payment_sale
            // 
            this.col_payment_sale.Caption = "Sale";
            this.col_payment_sale.DisplayFormat.FormatString = "N2";
            this.col_payment_sale.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_payment_sale.FieldName = "sale_amount";
            this.col_payment_sale.Name = "col_payment_sale";
            this.col_payment_sale.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "sale_amount", "{0:N2}")});
            this.col_payment_sale.Visible = true;
            this.col_payment_sale.VisibleIndex = 1;
            this.col_payment_sale.Width = 243;
            // 
            // col_payment_return
            // 
            this.col_payment_return.Caption = "Return";
            this.col_payment_return.DisplayFormat.FormatString = "N2";
            this.col_payment_return.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_payment_return.FieldName = "return_amount";
            this.col_payment_return.Name = "col_payment_return";
            this.col_payment_return.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "return_amount", "{0:N2}")});
            this.col_payment_return.Visible = true;
            this.col_payment_return.VisibleIndex = 2;
            this.col_payment_return.Width = 218;
            // 
            // col_payment_total
            // 
            this.col_payment_total.Caption = "Total";
            this.col_payment_total.DisplayFormat.FormatString = "N2";
            this.col_payment_total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_payment_total.FieldName = "total_amount";
            this.col_payment_total.Name = "col_payment_total";
            this.col_payment_total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_amount", "{0:N2}")});
            this.col_payment_total.UnboundExpression = "[sale_amount] - [return_amount]";
            this.col_payment_total.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.col_payment_total.Visible = true;
            this.col_payment_total.VisibleIndex = 3;
            this.col_payment_total.Width = 179;
            // 
            // lbl_payments
            // 
            this.lbl_payments.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_payments.Appearance.Options.UseFont = true;
            this.lbl_payments.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_payments.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_payments.Location = new System.Drawing.Point(8, 8);
            this.lbl_payments.Name = "lbl_payments";
            this.lbl_payments.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lbl_payments.ShowLineShadow = false;
            this.lbl_payments.Size = new System.Drawing.Size(194, 29);
            this.lbl_payments.TabIndex = 0;
            this.lbl_payments.Text = "Payment Method:";
            // 
            // frm_report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 800);
            this.ControlBox = false;
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_report";
            this.Text = "Report";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BackendSaleForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            this.tlp_summary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_average)).EndInit();
            this.panel_average.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_average)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_counts)).EndInit();
            this.panel_counts.ResumeLayout(false);
            this.tlp_counts.ResumeLayout(false);
            this.tlp_counts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_counts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_total)).EndInit();
            this.panel_total.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_period)).EndInit();
            this.panel_period.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_sale_details)).EndInit();
            this.panel_sale_details.ResumeLayout(false);
            this.panel_sale_details.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_sale_details)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgv_sale_details)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_payments)).EndInit();
            this.panel_payments.ResumeLayout(false);
            this.panel_payments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_payments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_payments)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
