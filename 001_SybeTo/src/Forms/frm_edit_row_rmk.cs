/*
 * Lets the user change the quantity and price of one row, by keyboard or through an on-screen
 * keypad that replays button captions as keystrokes into whichever spin editor has focus. The
 * constructor fills both editors from the passed EditRowModel, picks the quantity mask from its
 * unit type and starts with DialogResult Cancel. Confirming runs btn_ok_Click, which checks the
 * total and the implied discount against a price type fetched from the passed PersistentRetail.
 * Only if both checks pass does it set DialogResult OK, after which the caller reads quantity_ and
 * price_.
 */
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using SybeTo.Global;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.Persistents;
using SybeTo.Persistents.Retail;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public class frm_edit_row_rmk : frm_base2
    {
        /// <summary>
        /// Upper bound for quantity times price; btn_ok_Click refuses a larger product with a
        /// message and keeps the form open.
        /// </summary>
        private const decimal MAX_TOTAL = 999999999999m;

        private PersistentRetail _OCP;
        private EditRowModel model;

        private decimal _quantity;
        private decimal _price;
        private decimal cheque_amount;

        /// <summary>
        /// True while quantity is the active field and false for price; set only by the two select
        /// helpers and read by the keypad backspace.
        /// </summary>
        private bool is_first = true;
        /// <summary>
        /// Makes the first KeyUp the form receives a no-op, so a key released just after the dialog
        /// opens triggers none of the F1, F2, Escape or Enter handling.
        /// </summary>
        private bool _init_setting_value = true;

        private System.ComponentModel.IContainer components = null;
        private SimpleButton btn_key_1_4;
        private SimpleButton btn_key_2_4;
        private SimpleButton btn_enter;
        private SimpleButton btn_key_4_3;
        private SimpleButton btn_key_4_1;
        private SimpleButton btn_key_4_2;
        private SimpleButton btn_key_1_3;
        private SimpleButton btn_key_1_2;
        private SimpleButton btn_key_1_1;
        private SimpleButton btn_key_2_3;
        private SimpleButton btn_key_2_2;
        private SimpleButton btn_key_2_1;
        private SimpleButton btn_key_3_3;
        private SimpleButton btn_key_3_2;
        private SimpleButton btn_key_3_1;
        private SpinEdit eInputQuantity;
        private SpinEdit eInputPrice;

        /// <summary>
        /// Set only in btn_ok_Click before its checks, so a refused confirm leaves the refused
        /// values here; read them only after DialogResult is OK.
        /// </summary>
        public decimal quantity_
        {
            get { return _quantity; }
            private set { _quantity = value; }
        }
        public decimal price_
        {
            get { return _price; }
            private set { _price = value; }
        }

        public frm_edit_row_rmk(EditRowModel _model, bool is_labeled, ref PersistentRetail _OCP)
        {
            InitializeComponent();

            btn_key_1_4.Click += EButton_Click;
            btn_key_1_2.Click += EButton_Click;
            btn_key_1_3.Click += EButton_Click;
            btn_key_4_1.Click += EButton_Click;
            btn_key_1_1.Click += EButton_Click;
            btn_key_4_2.Click += EButton_Click;
            btn_key_2_3.Click += EButton_Click;
            btn_key_4_3.Click += EButton_Click;
            btn_key_2_1.Click += EButton_Click;
            btn_key_2_2.Click += EButton_Click;
            btn_key_2_4.Click += EButton_Click;
            btn_key_3_3.Click += EButton_Click;
            btn_key_3_2.Click += EButton_Click;
            btn_key_3_1.Click += EButton_Click;

            this.model = _model;
            this.cheque_amount = this.model.cheque_amount;
            this._OCP = _OCP;

            // Pieces get a whole-number mask (n0); any other unit allows three decimals (n3).
            if (this.model.unit_type == UnitType.pcs)
            {
                insetInputTextEdit(0, "n0", MaskType.Numeric);
            }
            else
            {
                insetInputTextEdit(0, "n3", MaskType.Numeric);
            }

            this.eInputQuantity.Value = this.model.quantity;
            this.eInputPrice.Value = this.model.price;

            // A labeled row keeps its quantity fixed, so only the price can be edited.
            if (is_labeled)
            {
                this.eInputQuantity.Enabled = false;
            }

            // Default result, so closing by Escape or the cancel button reports Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// MaxLength 0 leaves the input length unlimited; only the quantity editor is configured
        /// here.
        /// </summary>
        private void insetInputTextEdit(int MaxLength = 0, string mask = "", MaskType MaskType = MaskType.None)
        {
            this.eInputQuantity.Properties.MaxLength = MaxLength;
            this.eInputQuantity.Properties.Mask.MaskType = MaskType;
            this.eInputQuantity.Properties.Mask.EditMask = mask;
        }

        private void frm_edit_row_rmk_Load(object sender, EventArgs e)
        {
            ReloadLanguages();
        }

        private void frm_edit_row_rmk_Shown(object sender, EventArgs e)
        {
            eInputQuantitySelect();
        }

        /// <summary>
        /// Keypad buttons cannot take focus, so SendKeys reaches the editor that is focused. "⌫"
        /// selects everything in the active editor (chosen by is_first) before sending backspace,
        /// clearing the whole value rather than one character. "OK" sends Enter, and any other
        /// caption is typed as it is.
        /// </summary>
        private void EButton_Click(object sender, EventArgs e)
        {
            SimpleButton b = (SimpleButton)sender;

            if (b.Text == "⌫")
            {
                if (is_first)
                {
                    eInputQuantity.SelectAll();
                    SendKeys.Send("{BACKSPACE}");
                }
                else
                {
                    eInputPrice.SelectAll();
                    SendKeys.Send("{BACKSPACE}");
                }
            }
            else if (b.Text == "OK")
            {
                SendKeys.Send("{ENTER}");
            }
            else
            {
                SendKeys.Send(b.Text);
            }
        }

        /// <summary>
        /// Buttons[1] is the visible glyph button added to each editor in InitializeComponent; its
        /// caption labels the field and clicking it selects that field.
        /// </summary>
        private void ReloadLanguages()
        {
            this.page_name.Text = Languages.GetValue("fast_discount");
            this.eInputQuantity.Properties.Buttons[1].Caption = Languages.GetValue("quantity");
            this.eInputPrice.Properties.Buttons[1].Caption = Languages.GetValue("price");
            this.btn_cancel.Text = Languages.GetValue("btn30");
        }

        /// <summary>
        /// Also called by btn_enter and by the Enter key with null arguments, which this method
        /// never reads.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.quantity_ = this.eInputQuantity.Value;
            this.price_ = this.eInputPrice.Value;

            if ((quantity_ * price_) > MAX_TOTAL)
            {
                new frm_message(Languages.GetValue("maximum_amount"), this);
                return;
            }

            // The discount check runs only when price2 is positive, which also guards the
            // division. The ratio is rounded to two places first, so the percent moves in whole
            // steps. For example, price 85.7 against price2 100 gives 0.857, which rounds to 0.86,
            // so the discount is 14 percent and is refused if max_discount is 10.
            if (this.model.price2 > 0)
            {
                decimal _d = Math.Round(this._price / this.model.price2, 2);
                decimal _p = (1 - _d) * 100;

                // Limits come from price type 0; if the lookup sets ErrorNo, the error is shown
                // and the form stays open.
                PriceType priceType = _OCP.GetPriceTypeById(0);

                if (_OCP.ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new Error(_OCP.ErrorNo, _OCP.ErrorDescription).ToString());
                    return;
                }

                if (_p > priceType.max_discount)
                {
                    // Error 3030 states the allowed maximum percent, and the dialog stays open for
                    // another attempt.
                    new frm_message(new Error(3030, $"ไม่สามารถลดราคาสินค้าได้มากกว่า {priceType.max_discount} %"), this);
                    return;
                }
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void eInputQuantity_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            eInputQuantitySelect();
        }

        private void eInputPrice_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            eInputPriceSelect();
        }

        /// <summary>
        /// Enter confirms like the OK button, Escape closes with the default Cancel result, and F1
        /// and F2 switch between the fields.
        /// </summary>
        private void frm_edit_row_rmk_KeyUp(object sender, KeyEventArgs e)
        {
            if (this._init_setting_value)
            {
                this._init_setting_value = false;
                return;
            }

            switch (e.KeyData)
            {
                case Keys.F1: eInputQuantitySelect(); break;
                case Keys.F2: eInputPriceSelect(); break;
                case Keys.Escape: this.Close(); break;
                case Keys.Enter: btn_ok_Click(null, null); break;
            }
        }

        private void eInputQuantity_Enter(object sender, EventArgs e)
        {
            eInputQuantitySelect();
        }

        private void eInputPrice_Enter(object sender, EventArgs e)
        {
            eInputPriceSelect();
        }

        /// <summary>
        /// Both select helpers record the active field in is_first before focusing it, so that
        /// keypad backspace clears the right editor.
        /// </summary>
        private void eInputQuantitySelect()
        {
            is_first = true;
            eInputQuantity.SelectAll();
            eInputQuantity.Focus();
        }

        private void eInputPriceSelect()
        {
            is_first = false;
            eInputPrice.SelectAll();
            eInputPrice.Focus();
        }

        /// <summary>
        /// Disposes the designer components container, then the base form.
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
        /// Designer layout: fifteen keypad buttons with AllowFocus off, including a tall btn_enter
        /// wired to btn_ok_Click. Each of the two spin editors has an invisible first button and a
        /// visible glyph button wired to its select handler.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btn_key_1_4 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_2_4 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_enter = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_4_3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_4_1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_4_2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_1_3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_1_2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_1_1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_2_3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_2_2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_2_1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_3_3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_3_2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_3_1 = new DevExpress.XtraEditors.SimpleButton();
            this.eInputQuantity = new DevExpress.XtraEditors.SpinEdit();
            this.eInputPrice = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eInputQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eInputPrice.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Appearance.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold);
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
            this.btn_ok.Location = new System.Drawing.Point(318, 10);
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(626, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 372);
            this.panel_bottom.Size = new System.Drawing.Size(636, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(482, 10);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.eInputQuantity);
            this.panel_content.Controls.Add(this.eInputPrice);
            this.panel_content.Controls.Add(this.btn_key_1_4);
            this.panel_content.Controls.Add(this.btn_key_2_4);
            this.panel_content.Controls.Add(this.btn_enter);
            this.panel_content.Controls.Add(this.btn_key_4_3);
            this.panel_content.Controls.Add(this.btn_key_4_1);
            this.panel_content.Controls.Add(this.btn_key_4_2);
            this.panel_content.Controls.Add(this.btn_key_1_3);
            this.panel_content.Controls.Add(this.btn_key_1_2);
            this.panel_content.Controls.Add(this.btn_key_1_1);
            this.panel_content.Controls.Add(this.btn_key_2_3);
            this.panel_content.Controls.Add(this.btn_key_2_2);
            this.panel_content.Controls.Add(this.btn_key_2_1);
            this.panel_content.Controls.Add(this.btn_key_3_3);
            this.panel_content.Controls.Add(this.btn_key_3_2);
            this.panel_content.Controls.Add(this.btn_key_3_1);
            this.panel_content.Location = new System.Drawing.Point(0, 50);
            this.panel_content.Size = new System.Drawing.Size(636, 322);
            // 
            // btn_key_1_4
            // 
            this.btn_key_1_4.AllowFocus = false;
            this.btn_key_1_4.Appearance.Font = new System.Drawing.Font("", 36F, System.Drawing.FontStyle.Bold);
            this.btn_key_1_4.Appearance.Options.UseFont = true;
            this.btn_key_1_4.Appearance.Options.UseTextOptions = true;
            this.btn_key_1_4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.btn_key_1_4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_1_4.Location = new System.Drawing.Point(562, 28);
            this.btn_key_1_4.Name = "btn_key_1_4";
            this.btn_key_1_4.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_1_4.Size = new System.Drawing.Size(64, 64);
            this.btn_key_1_4.TabIndex = 15;
            this.btn_key_1_4.Text = "";
            // 
            // btn_key_2_4
            // 
            this.btn_key_2_4.AllowFocus = false;
            this.btn_key_2_4.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold);
            this.btn_key_2_4.Appearance.Options.UseFont = true;
            this.btn_key_2_4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_2_4.Location = new System.Drawing.Point(562, 96);
            this.btn_key_2_4.Name = "btn_key_2_4";
            this.btn_key_2_4.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_2_4.Size = new System.Drawing.Size(64, 64);
            this.btn_key_2_4.TabIndex = 16;
            this.btn_key_2_4.Text = "";
            // 
            // btn_enter
            // 
            this.btn_enter.AllowFocus = false;
            this.btn_enter.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold);
            this.btn_enter.Appearance.Options.UseFont = true;
            this.btn_enter.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_enter.Location = new System.Drawing.Point(562, 164);
            this.btn_enter.Name = "btn_enter";
            this.btn_enter.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_enter.Size = new System.Drawing.Size(64, 132);
            this.btn_enter.TabIndex = 17;
            this.btn_enter.Text = "";
            this.btn_enter.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_key_4_3
            // 
            this.btn_key_4_3.AllowFocus = false;
            this.btn_key_4_3.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_4_3.Appearance.Options.UseFont = true;
            this.btn_key_4_3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_4_3.Location = new System.Drawing.Point(492, 232);
            this.btn_key_4_3.Name = "btn_key_4_3";
            this.btn_key_4_3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_4_3.Size = new System.Drawing.Size(64, 64);
            this.btn_key_4_3.TabIndex = 5;
            this.btn_key_4_3.Text = "";
            // 
            // btn_key_4_1
            // 
            this.btn_key_4_1.AllowFocus = false;
            this.btn_key_4_1.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_4_1.Appearance.Options.UseFont = true;
            this.btn_key_4_1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_4_1.Location = new System.Drawing.Point(354, 232);
            this.btn_key_4_1.Name = "btn_key_4_1";
            this.btn_key_4_1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_4_1.Size = new System.Drawing.Size(64, 64);
            this.btn_key_4_1.TabIndex = 3;
            this.btn_key_4_1.Text = "";
            // 
            // btn_key_4_2
            // 
            this.btn_key_4_2.AllowFocus = false;
            this.btn_key_4_2.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_4_2.Appearance.Options.UseFont = true;
            this.btn_key_4_2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_4_2.Location = new System.Drawing.Point(423, 232);
            this.btn_key_4_2.Name = "btn_key_4_2";
            this.btn_key_4_2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_4_2.Size = new System.Drawing.Size(64, 64);
            this.btn_key_4_2.TabIndex = 4;
            this.btn_key_4_2.Text = "";
            // 
            // btn_key_1_3
            // 
            this.btn_key_1_3.AllowFocus = false;
            this.btn_key_1_3.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_1_3.Appearance.Options.UseFont = true;
            this.btn_key_1_3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_1_3.Location = new System.Drawing.Point(492, 28);
            this.btn_key_1_3.Name = "btn_key_1_3";
            this.btn_key_1_3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_1_3.Size = new System.Drawing.Size(64, 64);
            this.btn_key_1_3.TabIndex = 14;
            this.btn_key_1_3.Text = "";
            // 
            // btn_key_1_2
            // 
            this.btn_key_1_2.AllowFocus = false;
            this.btn_key_1_2.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_1_2.Appearance.Options.UseFont = true;
            this.btn_key_1_2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_1_2.Location = new System.Drawing.Point(423, 28);
            this.btn_key_1_2.Name = "btn_key_1_2";
            this.btn_key_1_2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_1_2.Size = new System.Drawing.Size(64, 64);
            this.btn_key_1_2.TabIndex = 13;
            this.btn_key_1_2.Text = "";
            // 
            // btn_key_1_1
            // 
            this.btn_key_1_1.AllowFocus = false;
            this.btn_key_1_1.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_1_1.Appearance.Options.UseFont = true;
            this.btn_key_1_1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_1_1.Location = new System.Drawing.Point(354, 28);
            this.btn_key_1_1.Name = "btn_key_1_1";
            this.btn_key_1_1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_1_1.Size = new System.Drawing.Size(64, 64);
            this.btn_key_1_1.TabIndex = 12;
            this.btn_key_1_1.Text = "";
            // 
            // btn_key_2_3
            // 
            this.btn_key_2_3.AllowFocus = false;
            this.btn_key_2_3.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_2_3.Appearance.Options.UseFont = true;
            this.btn_key_2_3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_2_3.Location = new System.Drawing.Point(492, 96);
            this.btn_key_2_3.Name = "btn_key_2_3";
            this.btn_key_2_3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_2_3.Size = new System.Drawing.Size(64, 64);
            this.btn_key_2_3.TabIndex = 11;
            this.btn_key_2_3.Text = "";
            // 
            // btn_key_2_2
            // 
            this.btn_key_2_2.AllowFocus = false;
            this.btn_key_2_2.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_2_2.Appearance.Options.UseFont = true;
            this.btn_key_2_2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_2_2.Location = new System.Drawing.Point(423, 96);
            this.btn_key_2_2.Name = "btn_key_2_2";
            this.btn_key_2_2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_2_2.Size = new System.Drawing.Size(64, 64);
            this.btn_key_2_2.TabIndex = 10;
            this.btn_key_2_2.Text = "";
            // 
            // btn_key_2_1
            // 
            this.btn_key_2_1.AllowFocus = false;
            this.btn_key_2_1.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_2_1.Appearance.Options.UseFont = true;
            this.btn_key_2_1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_2_1.Location = new System.Drawing.Point(354, 96);
            this.btn_key_2_1.Name = "btn_key_2_1";
            this.btn_key_2_1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_2_1.Size = new System.Drawing.Size(64, 64);
            this.btn_key_2_1.TabIndex = 9;
            this.btn_key_2_1.Text = "";
            // 
            // btn_key_3_3
            // 
            this.btn_key_3_3.AllowFocus = false;
            this.btn_key_3_3.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_3_3.Appearance.Options.UseFont = true;
            this.btn_key_3_3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_3_3.Location = new System.Drawing.Point(492, 164);
            this.btn_key_3_3.Name = "btn_key_3_3";
            this.btn_key_3_3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_3_3.Size = new System.Drawing.Size(64, 64);
            this.btn_key_3_3.TabIndex = 8;
            this.btn_key_3_3.Text = "";
            // 
            // btn_key_3_2
            // 
            this.btn_key_3_2.AllowFocus = false;
            this.btn_key_3_2.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_3_2.Appearance.Options.UseFont = true;
            this.btn_key_3_2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_3_2.Location = new System.Drawing.Point(423, 164);
            this.btn_key_3_2.Name = "btn_key_3_2";
            this.btn_key_3_2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_3_2.Size = new System.Drawing.Size(64, 64);
            this.btn_key_3_2.TabIndex = 7;
            this.btn_key_3_2.Text = "";
            // 
            // btn_key_3_1
            // 
            this.btn_key_3_1.AllowFocus = false;
            this.btn_key_3_1.Appearance.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_3_1.Appearance.Options.UseFont = true;
            this.btn_key_3_1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_3_1.Location = new System.Drawing.Point(354, 164);
            this.btn_key_3_1.Name = "btn_key_3_1";
            this.btn_key_3_1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_3_1.Size = new System.Drawing.Size(64, 64);
            this.btn_key_3_1.TabIndex = 6;
            this.btn_key_3_1.Text = "";
            // 
            // eInputQuantity
            // 
            this.eInputQuantity.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.eInputQuantity.Location = new System.Drawing.Point(12, 28);
            this.eInputQuantity.Name = "eInputQuantity";
            this.eInputQuantity.Properties.Appearance.Font = new System.Drawing.Font("", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.eInputQuantity.Properties.Appearance.Options.UseFont = true;
            this.eInputQuantity.Properties.Appearance.Options.UseTextOptions = true;
            this.eInputQuantity.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            serializableAppearanceObject5.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            serializableAppearanceObject5.ForeColor = System.Drawing.Color.Black;
            serializableAppearanceObject5.Options.UseFont = true;
            serializableAppearanceObject5.Options.UseForeColor = true;
            this.eInputQuantity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5), "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 90, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.eInputQuantity.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.eInputQuantity.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.eInputQuantity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.eInputQuantity.Properties.MaskSettings.Set("", "");
            this.eInputQuantity.Properties.MaxValue = new decimal(new int[] { 999999999, 0, 0, 196608 });
            this.eInputQuantity.Size = new System.Drawing.Size(327, 44);
            this.eInputQuantity.TabIndex = 1;
            this.eInputQuantity.Tag = "";
            this.eInputQuantity.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.eInputQuantity_Click);
            this.eInputQuantity.Enter += new System.EventHandler(this.eInputQuantity_Enter);
            // 
            // eInputPrice
            // 
            this.eInputPrice.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.eInputPrice.Location = new System.Drawing.Point(12, 97);
            this.eInputPrice.Name = "eInputPrice";
            this.eInputPrice.Properties.Appearance.Font = new System.Drawing.Font("", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.eInputPrice.Properties.Appearance.Options.UseFont = true;
            this.eInputPrice.Properties.Appearance.Options.UseTextOptions = true;
            this.eInputPrice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            serializableAppearanceObject13.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            serializableAppearanceObject13.ForeColor = System.Drawing.Color.Black;
            serializableAppearanceObject13.Options.UseFont = true;
            serializableAppearanceObject13.Options.UseForeColor = true;
            this.eInputPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5), "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 90, true, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.eInputPrice.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.eInputPrice.Properties.DisplayFormat.FormatString = "";
            this.eInputPrice.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.eInputPrice.Properties.EditFormat.FormatString = "";
            this.eInputPrice.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.eInputPrice.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.eInputPrice.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.eInputPrice.Properties.MaskSettings.Set("", "");
            this.eInputPrice.Properties.MaxValue = new decimal(new int[] { 1215752191, 23, 0, 131072 });
            this.eInputPrice.Size = new System.Drawing.Size(327, 44);
            this.eInputPrice.TabIndex = 2;
            this.eInputPrice.Tag = "";
            this.eInputPrice.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.eInputPrice_Click);
            this.eInputPrice.Enter += new System.EventHandler(this.eInputPrice_Enter);
            // 
            // frm_edit_row_rmk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 440);
            this.ControlBox = false;
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_edit_row_rmk";
            this.Text = "";
            this.Load += new System.EventHandler(this.frm_edit_row_rmk_Load);
            this.Shown += new System.EventHandler(this.frm_edit_row_rmk_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_edit_row_rmk_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eInputQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eInputPrice.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
