/*
 * Modal dialog that lets the user pick a date range and hands it back through start_date and
 * end_date. The constructor stores the caller's dates and presets the result to Cancel. Load
 * copies the dates into the two DateEdit pickers and sets captions through Languages.GetValue.
 * Apply widens the picked days to whole-day bounds and closes with OK. Escape and Return route to
 * the same cancel and apply handlers as the buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SybeTo.Global;

namespace SybeTo.Forms {
    public class frm_period_select : DevExpress.XtraEditors.XtraForm {
        public DateTime start_date { get; private set; }
        public DateTime end_date { get; private set; }

        public frm_period_select(DateTime _start_date, DateTime _end_date) {
            InitializeComponent();

            // Preset so that any close other than a successful Apply reports Cancel to the caller.
            DialogResult = DialogResult.Cancel;

            start_date = _start_date;
            end_date = _end_date;
        }

        #region Private Methods

        private void form_Load(object sender, EventArgs e) {
            // Input stays disabled from Load until form_Shown turns it back on.
            Enabled = false;

            this.start_dateTimePicker.DateTime = this.start_date;
            this.end_dateTimePicker.DateTime = this.end_date;

            this.Text = Languages.GetValue("Datums");
            this.title_label.Text = Languages.GetValue("Periods");
            this.label1.Text = Languages.GetValue("No datuma:");
            this.label2.Text = Languages.GetValue("Līdz datumam:");
            this.cancelButton.ToolTip = Languages.GetValue(@"VP");
            this.applyButton.ToolTip = Languages.GetValue(@"Apply");
        }

        private void form_Shown(object sender, EventArgs e) {
            Enabled = true;
        }

        private void form_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Escape) {
                // Both handlers ignore sender and args, so passing null is fine here.
                cancelButton_Click(null, null);
            } else if (e.KeyData == Keys.Return) {
                applyButton_Click(null, null);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void applyButton_Click(object sender, EventArgs e) {
            // If either picker is empty, Apply does nothing: the dialog stays open and both
            // properties keep their previous values.
            if (start_dateTimePicker.EditValue == null) {
                return;
            }

            if (end_dateTimePicker.EditValue == null) {
                return;
            }

            // A start of 5 March 14:30 becomes 5 March 00:00:00, and an end of 7 March 09:15
            // becomes 7 March 23:59:59, so both days are fully included.
            DateTime temp_day = start_dateTimePicker.DateTime;
            this.start_date = new DateTime(temp_day.Year, temp_day.Month, temp_day.Day, 0, 0, 0);
            temp_day = end_dateTimePicker.DateTime;
            this.end_date = new DateTime(temp_day.Year, temp_day.Month, temp_day.Day, 23, 59, 59);

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components; // Required designer variable.
        private DevExpress.XtraEditors.PanelControl header_panel;
        private DevExpress.XtraEditors.LabelControl title_label;
        private DevExpress.XtraEditors.DateEdit start_dateTimePicker;
        private DevExpress.XtraEditors.DateEdit end_dateTimePicker;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private System.Windows.Forms.ImageList imageList32;
        private DevExpress.XtraEditors.SimpleButton applyButton;

        protected override void Dispose(bool disposing) {
            // components owns imageList32, so disposing it releases the button images.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_period_select));
            this.header_panel = new DevExpress.XtraEditors.PanelControl();
            this.title_label = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.imageList32 = new System.Windows.Forms.ImageList(this.components);
            this.applyButton = new DevExpress.XtraEditors.SimpleButton();
            this.end_dateTimePicker = new DevExpress.XtraEditors.DateEdit();
            this.start_dateTimePicker = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.header_panel)).BeginInit();
            this.header_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.end_dateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.end_dateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.start_dateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.start_dateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // header_panel
            // 
            this.header_panel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.header_panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.header_panel.Controls.Add(this.title_label);
            this.header_panel.Location = new System.Drawing.Point(0, 6);
            this.header_panel.Name = "header_panel";
            this.header_panel.Padding = new System.Windows.Forms.Padding(6, 1, 0, 0);
            this.header_panel.Size = new System.Drawing.Size(266, 41);
            this.header_panel.TabIndex = 9;
            // 
            // title_label
            // 
            this.title_label.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.title_label.Appearance.Options.UseFont = true;
            this.title_label.Dock = System.Windows.Forms.DockStyle.Top;
            this.title_label.LineColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.title_label.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.title_label.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.title_label.LineVisible = true;
            this.title_label.Location = new System.Drawing.Point(6, 1);
            this.title_label.Name = "title_label";
            this.title_label.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.title_label.Size = new System.Drawing.Size(204, 32);
            this.title_label.TabIndex = 0;
            this.title_label.Text = "Periods";
            this.title_label.UseMnemonic = false;
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Appearance.Options.UseFont = true;
            this.label1.Location = new System.Drawing.Point(12, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 21);
            this.label1.TabIndex = 69;
            this.label1.Text = "No datuma:";
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Location = new System.Drawing.Point(146, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 21);
            this.label2.TabIndex = 70;
            this.label2.Text = "Līdz datumam:";
            // 
            // cancelButton
            // 
            this.cancelButton.AllowFocus = false;
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.cancelButton.Appearance.Options.UseFont = true;
            this.cancelButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cancelButton.ImageOptions.ImageIndex = 12;
            this.cancelButton.ImageOptions.ImageList = this.imageList32;
            this.cancelButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(284, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.cancelButton.Size = new System.Drawing.Size(64, 64);
            this.cancelButton.TabIndex = 71;
            this.cancelButton.ToolTip = "VP";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // imageList32
            // 
            this.imageList32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32.ImageStream")));
            this.imageList32.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList32.Images.SetKeyName(0, "icon_00.png");
            this.imageList32.Images.SetKeyName(1, "icon_01.png");
            this.imageList32.Images.SetKeyName(2, "icon_02.png");
            this.imageList32.Images.SetKeyName(3, "icon_03.png");
            this.imageList32.Images.SetKeyName(4, "icon_04.png");
            this.imageList32.Images.SetKeyName(5, "icon_05.png");
            this.imageList32.Images.SetKeyName(6, "icon_06.png");
            this.imageList32.Images.SetKeyName(7, "icon_07.png");
            this.imageList32.Images.SetKeyName(8, "icon_08.png");
            this.imageList32.Images.SetKeyName(9, "icon_09.png");
            this.imageList32.Images.SetKeyName(10, "icon_10.png");
            this.imageList32.Images.SetKeyName(11, "icon_11.png");
            this.imageList32.Images.SetKeyName(12, "icon_12.png");
            // 
            // applyButton
            // 
            this.applyButton.AllowFocus = false;
            this.applyButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.applyButton.Appearance.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
            this.applyButton.Appearance.Options.UseFont = true;
            this.applyButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.applyButton.ImageOptions.ImageIndex = 12;
            this.applyButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.applyButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("applyButton.ImageOptions.SvgImage")));
            this.applyButton.Location = new System.Drawing.Point(284, 71);
            this.applyButton.Name = "applyButton";
            this.applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.applyButton.Size = new System.Drawing.Size(64, 64);
            this.applyButton.TabIndex = 72;
            this.applyButton.ToolTip = "Apply";
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // end_dateTimePicker
            // 
            this.end_dateTimePicker.EditValue = null;
            this.end_dateTimePicker.Location = new System.Drawing.Point(146, 79);
            this.end_dateTimePicker.Name = "end_dateTimePicker";
            this.end_dateTimePicker.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.end_dateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.end_dateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.end_dateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.end_dateTimePicker.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Fluent;
            this.end_dateTimePicker.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            this.end_dateTimePicker.Size = new System.Drawing.Size(120, 32);
            this.end_dateTimePicker.TabIndex = 51;
            // 
            // start_dateTimePicker
            // 
            this.start_dateTimePicker.EditValue = new System.DateTime(2018, 8, 14, 23, 59, 59, 0);
            this.start_dateTimePicker.Location = new System.Drawing.Point(12, 80);
            this.start_dateTimePicker.Name = "start_dateTimePicker";
            this.start_dateTimePicker.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.start_dateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.start_dateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.start_dateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.start_dateTimePicker.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Fluent;
            this.start_dateTimePicker.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            this.start_dateTimePicker.Size = new System.Drawing.Size(120, 32);
            this.start_dateTimePicker.TabIndex = 10;
            // 
            // frm_period_select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 141);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.end_dateTimePicker);
            this.Controls.Add(this.start_dateTimePicker);
            this.Controls.Add(this.header_panel);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_period_select";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datums";
            this.Load += new System.EventHandler(this.form_Load);
            this.Shown += new System.EventHandler(this.form_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.form_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.header_panel)).EndInit();
            this.header_panel.ResumeLayout(false);
            this.header_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.end_dateTimePicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.end_dateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.start_dateTimePicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.start_dateTimePicker.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
