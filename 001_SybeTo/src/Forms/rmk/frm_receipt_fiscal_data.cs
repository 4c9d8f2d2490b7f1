/*
 * A dialog that looks up a receipt's fiscal data by receipt number. When the number changes or its
 * plus button is pressed, the form sends a receipt-info command through VCRPersistent and parses
 * the JSON result into ReceiptInfo. It then fills the date, fiscal sign and register ID editors
 * from that result. The form stays disabled from Load until Shown, and again while the request
 * runs behind a progress overlay. If nothing is returned or an error occurs, the three editors are
 * unlocked for manual entry.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using SybeTo.Global;
using SybeTo.Models.Errors;
using SybeTo.Models.VCR;
using SybeTo.Persistents.VCR;
using System;
using System.ComponentModel;
using DevExpress.XtraLayout;
using System.Windows.Forms;

namespace SybeTo.Forms.rmk {
    public class frm_receipt_fiscal_data : frm_base2 {
        private IContainer components;
        public TextEdit edit_terminal_id;
        public TextEdit edit_fiscal_sign;
        public SpinEdit edit_no;
        private LayoutControl layout_control;
        private LayoutControlGroup layout_root;
        private LayoutControlItem item_terminal_id;
        private LayoutControlItem item_fiscal_sign;
        private LayoutControlItem item_no;
        public DateEdit edit_date;
        private LayoutControlItem item_date;

        public frm_receipt_fiscal_data() {
            InitializeComponent();            
            InitializeForm();
        }

        private void frm_receipt_fiscal_data_Load(object sender, EventArgs e) {
            // Shown re-enables the form, so the user cannot interact until the captions below are
            // localized.
            this.Enabled = false;

            this.item_no.Text = Languages.GetValue("Fiscal no.") + " :";
            this.item_date.Text = Languages.GetValue("Receipt date") + " :";
            this.item_fiscal_sign.Text = Languages.GetValue("Dsvrb_01") + " :";
            this.item_terminal_id.Text = Languages.GetValue("Register ID") + " :";

            this.btn_cancel.Text = Languages.GetValue("Close");
            this.page_name.Text = Languages.GetValue("Fiscal data");
        }

        private void frm_receipt_fiscal_data_Shown(object sender, EventArgs e) {
            this.Enabled = true;
            this.edit_terminal_id.Focus();
        }

        private void btn_close_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private async void edit_no_EditValueChanged(object sender, EventArgs e) {
            // Zero, the editor's initial value, is rejected before any request is sent, and the
            // warning names the field by its caption.
            if (this.edit_no.Value <= 0) {
                XtraMessageBox.Show(new Error(3020, this.item_no.Text).ToString(), Languages.GetValue("Validate"), MessageBoxButtons.OK);
                this.edit_no.Focus();
                return;
            }

            this.Enabled = false;

            // The editors stay locked during the call, and each outcome below decides whether to
            // reopen them.
            this.edit_date.Enabled = false;
            this.edit_fiscal_sign.Enabled = false;
            this.edit_terminal_id.Enabled = false;

            var OverlayHandle = this.ShowProgressPanel();
            Error ResultError = null;

            var inputMst = new ReceiptInfoGet() {
                ReceiptNo = this.edit_no.Value.ToString()
            };

            var VCRPersistent = new VCRPersistent();
            var output = await VCRPersistent.SendCommandAsync(inputMst, MethodsEnum.Receipt_Getinfo);

            if (VCRPersistent.ErrorNo != 0) {
                ResultError = new Error(VCRPersistent.ErrorNo, VCRPersistent.ErrorDescription);
            } else if (output.result == null) {
                this.edit_date.Enabled = true;
                this.edit_fiscal_sign.Enabled = true;
                this.edit_terminal_id.Enabled = true;
            } else {
                ReceiptInfo Rec = null;
                try {
                    // Any exception here, including one caused by Rec being null, is turned into
                    // error 3008 and leaves the editors unchanged.
                    Rec = JsonConvert.DeserializeObject<ReceiptInfo>(output.result.ToString());

                    this.edit_date.DateTime = Rec.DateTime;
                    this.edit_fiscal_sign.Text = Rec.FiscalSign;
                    this.edit_terminal_id.Text = Rec.TerminalID;
                } catch {
                    ResultError = new Error(3008, "parse_json_error");
                }
            }
            // The form is re-enabled and the overlay closed on every path, before any error
            // message is shown.
            this.Enabled = true;
            this.CloseProgressPanel(OverlayHandle);
            if (ResultError != null) {
                new frm_message(ResultError, this);
                this.edit_date.Enabled = true;
                this.edit_fiscal_sign.Enabled = true;
                this.edit_terminal_id.Enabled = true;
            }
        }

        private void edit_no_ButtonClick(object sender, ButtonPressedEventArgs e) {
            // Only the Plus button starts a lookup, and the Combo button is ignored. Because the
            // handler is async void, the call is not awaited here.
            if (e.Button.Kind == ButtonPredefines.Plus) {
                edit_no_EditValueChanged(sender, e);
            }
        }

        protected override void Dispose(bool disposing) {
            // components holds designer-created objects that this form owns.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// edit_no accepts whole numbers from its initial 0 up to 99999999. The other three editors
        /// start disabled. btn_ok is wired to btn_close_Click, which closes the form with OK.
        /// </summary>
        private void InitializeComponent() {
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject();
            this.edit_terminal_id = new TextEdit();
            this.layout_control = new LayoutControl();
            this.edit_no = new SpinEdit();
            this.edit_fiscal_sign = new TextEdit();
            this.edit_date = new DateEdit();
            this.layout_root = new LayoutControlGroup();
            this.item_terminal_id = new LayoutControlItem();
            this.item_fiscal_sign = new LayoutControlItem();
            this.item_no = new LayoutControlItem();
            this.item_date = new LayoutControlItem();
            ((ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((ISupportInitialize)(this.edit_terminal_id.Properties)).BeginInit();
            ((ISupportInitialize)(this.layout_control)).BeginInit();
            this.layout_control.SuspendLayout();
            ((ISupportInitialize)(this.edit_no.Properties)).BeginInit();
            ((ISupportInitialize)(this.edit_fiscal_sign.Properties)).BeginInit();
            ((ISupportInitialize)(this.edit_date.Properties)).BeginInit();
            ((ISupportInitialize)(this.edit_date.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.layout_root)).BeginInit();
            ((ISupportInitialize)(this.item_terminal_id)).BeginInit();
            ((ISupportInitialize)(this.item_fiscal_sign)).BeginInit();
            ((ISupportInitialize)(this.item_no)).BeginInit();
            ((ISupportInitialize)(this.item_date)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Appearance.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.Appearance.Font = new System.Drawing.Font("FONT_FAMILY", 18F, System.Drawing.FontStyle.Bold);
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
            this.btn_ok.Location = new System.Drawing.Point(12, 10);
            this.btn_ok.Click += new EventHandler(this.btn_close_Click);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("FONT_FAMILY", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(320, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 313);
            this.panel_bottom.Size = new System.Drawing.Size(330, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("FONT_FAMILY", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(176, 10);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.layout_control);
            this.panel_content.Size = new System.Drawing.Size(330, 263);
            // 
            // edit_terminal_id
            // 
            this.edit_terminal_id.Enabled = false;
            this.edit_terminal_id.Location = new System.Drawing.Point(2, 86);
            this.edit_terminal_id.Name = "edit_terminal_id";
            this.edit_terminal_id.Properties.Appearance.Font = new System.Drawing.Font("FONT_FAMILY", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edit_terminal_id.Properties.Appearance.Options.UseFont = true;
            this.edit_terminal_id.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_terminal_id.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.edit_terminal_id.Size = new System.Drawing.Size(306, 32);
            this.edit_terminal_id.StyleController = this.layout_control;
            this.edit_terminal_id.TabIndex = 1;
            // 
            // layout_control
            // 
            this.layout_control.Controls.Add(this.edit_no);
            this.layout_control.Controls.Add(this.edit_fiscal_sign);
            this.layout_control.Controls.Add(this.edit_date);
            this.layout_control.Controls.Add(this.edit_terminal_id);
            this.layout_control.Dock = DockStyle.Fill;
            this.layout_control.Font = new System.Drawing.Font("FONT_FAMILY", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.layout_control.Location = new System.Drawing.Point(10, 10);
            this.layout_control.Margin = new Padding(0);
            this.layout_control.Name = "layout_control";
            this.layout_control.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(607, 119, 650, 400);
            this.layout_control.Root = this.layout_root;
            this.layout_control.Size = new System.Drawing.Size(310, 253);
            this.layout_control.TabIndex = 82;
            this.layout_control.Text = "layout_control";
            // 
            // edit_no
            // 
            this.edit_no.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edit_no.Location = new System.Drawing.Point(2, 26);
            this.edit_no.Name = "edit_no";
            this.edit_no.Properties.AllowMouseWheel = false;
            this.edit_no.Properties.Appearance.Font = new System.Drawing.Font("FONT_FAMILY", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edit_no.Properties.Appearance.Options.UseFont = true;
            this.edit_no.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_no.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.edit_no.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo, "", 20, true, false, false, editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, ToolTipAnchor.Default),
            new EditorButton(ButtonPredefines.Plus, "", 40, true, true, false, editorButtonImageOptions2, new KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, ToolTipAnchor.Default)});
            this.edit_no.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.edit_no.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.edit_no.Properties.IsFloatValue = false;
            this.edit_no.Properties.MaskSettings.Set("MASK_KEY", "MASK_VALUE");
            this.edit_no.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.edit_no.Properties.ButtonClick += new ButtonPressedEventHandler(this.edit_no_ButtonClick);
            this.edit_no.Size = new System.Drawing.Size(306, 32);
            this.edit_no.StyleController = this.layout_control;
            this.edit_no.TabIndex = 0;
            // 
            // edit_fiscal_sign
            // 
            this.edit_fiscal_sign.Enabled = false;
            this.edit_fiscal_sign.Location = new System.Drawing.Point(2, 146);
            this.edit_fiscal_sign.Name = "edit_fiscal_sign";
            this.edit_fiscal_sign.Properties.Appearance.Font = new System.Drawing.Font("FONT_FAMILY", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edit_fiscal_sign.Properties.Appearance.Options.UseFont = true;
            this.edit_fiscal_sign.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_fiscal_sign.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.edit_fiscal_sign.Size = new System.Drawing.Size(306, 32);
            this.edit_fiscal_sign.StyleController = this.layout_control;
            this.edit_fiscal_sign.TabIndex = 3;
            // 
            // edit_date
            // 
            this.edit_date.EditValue = null;
            this.edit_date.Enabled = false;
            this.edit_date.Location = new System.Drawing.Point(2, 206);
            this.edit_date.Name = "edit_date";
            this.edit_date.Properties.AllowNullInput = DefaultBoolean.True;
            this.edit_date.Properties.Appearance.Font = new System.Drawing.Font("FONT_FAMILY", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edit_date.Properties.Appearance.Options.UseFont = true;
            this.edit_date.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_date.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.edit_date.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.edit_date.Properties.CalendarTimeEditing = DefaultBoolean.True;
            this.edit_date.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.edit_date.Properties.DisplayFormat.FormatString = "DATE_FORMAT";
            this.edit_date.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.edit_date.Properties.MaskSettings.Set("MASK_KEY", "MASK_VALUE");
            this.edit_date.Size = new System.Drawing.Size(306, 32);
            this.edit_date.StyleController = this.layout_control;
            this.edit_date.TabIndex = 2;
            // 
            // layout_root
            // 
            this.layout_root.AppearanceItemCaption.Font = new System.Drawing.Font("FONT_FAMILY", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.layout_root.AppearanceItemCaption.Options.UseFont = true;
            this.layout_root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layout_root.GroupBordersVisible = false;
            this.layout_root.Items.AddRange(new BaseLayoutItem[] {
            this.item_terminal_id,
            this.item_fiscal_sign,
            this.item_no,
            this.item_date});
            this.layout_root.Name = "layout_root";
            this.layout_root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layout_root.Size = new System.Drawing.Size(310, 253);
            this.layout_root.TextVisible = false;
            // 
            // item_terminal_id
            // 
            this.item_terminal_id.Control = this.edit_terminal_id;
            this.item_terminal_id.Location = new System.Drawing.Point(0, 60);
            this.item_terminal_id.Name = "item_terminal_id";
            this.item_terminal_id.Size = new System.Drawing.Size(310, 60);
            this.item_terminal_id.TextLocation = Locations.Top;
            this.item_terminal_id.TextSize = new System.Drawing.Size(107, 21);
            // 
            // item_fiscal_sign
            // 
            this.item_fiscal_sign.Control = this.edit_fiscal_sign;
            this.item_fiscal_sign.Location = new System.Drawing.Point(0, 120);
            this.item_fiscal_sign.Name = "item_fiscal_sign";
            this.item_fiscal_sign.Size = new System.Drawing.Size(310, 60);
            this.item_fiscal_sign.TextLocation = Locations.Top;
            this.item_fiscal_sign.TextSize = new System.Drawing.Size(107, 21);
            // 
            // item_no
            // 
            this.item_no.Control = this.edit_no;
            this.item_no.Location = new System.Drawing.Point(0, 0);
            this.item_no.Name = "item_no";
            this.item_no.Size = new System.Drawing.Size(310, 60);
            this.item_no.TextLocation = Locations.Top;
            this.item_no.TextSize = new System.Drawing.Size(107, 21);
            // 
            // item_date
            // 
            this.item_date.Control = this.edit_date;
            this.item_date.Location = new System.Drawing.Point(0, 180);
            this.item_date.Name = "item_date";
            this.item_date.Size = new System.Drawing.Size(310, 73);
            this.item_date.TextLocation = Locations.Top;
            this.item_date.TextSize = new System.Drawing.Size(107, 21);
            // 
            // frm_receipt_fiscal_data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 381);
            this.DoubleBuffered = true;
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_receipt_fiscal_data";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frm_receipt_fiscal_data";
            this.Load += new EventHandler(this.frm_receipt_fiscal_data_Load);
            this.Shown += new EventHandler(this.frm_receipt_fiscal_data_Shown);
            ((ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((ISupportInitialize)(this.edit_terminal_id.Properties)).EndInit();
            ((ISupportInitialize)(this.layout_control)).EndInit();
            this.layout_control.ResumeLayout(false);
            ((ISupportInitialize)(this.edit_no.Properties)).EndInit();
            ((ISupportInitialize)(this.edit_fiscal_sign.Properties)).EndInit();
            ((ISupportInitialize)(this.edit_date.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.edit_date.Properties)).EndInit();
            ((ISupportInitialize)(this.layout_root)).EndInit();
            ((ISupportInitialize)(this.item_terminal_id)).EndInit();
            ((ISupportInitialize)(this.item_fiscal_sign)).EndInit();
            ((ISupportInitialize)(this.item_no)).EndInit();
            ((ISupportInitialize)(this.item_date)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
