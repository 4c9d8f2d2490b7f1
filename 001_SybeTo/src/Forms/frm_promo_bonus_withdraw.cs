/*
 * Collects a positive amount on an on-screen keypad and returns it through value_ only when it is
 * below the sale amount given to the constructor. The digit, point, clear and backspace keys edit
 * txt_amount's text at a cursor index kept in _cursor_position rather than at the editor's own
 * caret, and _has_decimal_point stops a second point. Enter, OK and the Return key all reach
 * Confirm, which parses the text, rejects non-positive amounts and amounts at or above the sale
 * amount, and closes the dialog with OK. Escape sets the result to Cancel, which is also the
 * starting result.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SybeTo.Global;
using SybeTo.Models.Errors;

namespace SybeTo.Forms
{
    public partial class frm_promo_bonus_withdraw : frm_base2
    {
        #region === Private Properties ===
        private DevExpress.XtraEditors.SimpleButton btn_backspace;

        private DevExpress.XtraEditors.SimpleButton btn_clear;

        private DevExpress.XtraEditors.SimpleButton btn_enter;

        private DevExpress.XtraEditors.SimpleButton btn_key_r4c3;

        private DevExpress.XtraEditors.SimpleButton btn_key_r4c1;

        private DevExpress.XtraEditors.SimpleButton btn_dot;

        private DevExpress.XtraEditors.SimpleButton btn_key_r1c3;

        private DevExpress.XtraEditors.SimpleButton btn_key_r1c2;

        private DevExpress.XtraEditors.SimpleButton btn_key_r1c1;

        private DevExpress.XtraEditors.SimpleButton btn_key_r2c3;

        private DevExpress.XtraEditors.SimpleButton btn_key_r2c2;

        private DevExpress.XtraEditors.SimpleButton btn_key_r2c1;

        private DevExpress.XtraEditors.SimpleButton btn_key_r3c3;

        private DevExpress.XtraEditors.SimpleButton btn_key_r3c2;

        private DevExpress.XtraEditors.SimpleButton btn_key_r3c1;

        private DevExpress.XtraEditors.ButtonEdit txt_amount;

        /// <summary>
        /// Backing store for value_; it stays zero until Confirm accepts an amount.
        /// </summary>
        private decimal _value;

        /// <summary>
        /// Exclusive upper limit for the entered amount, set once in the constructor.
        /// </summary>
        private decimal _sale_amount;

        /// <summary>
        /// Index in txt_amount.Text where the next digit goes; the keypad handlers move it
        /// themselves, so it can differ from the editor's caret.
        /// </summary>
        private int _cursor_position;

        /// <summary>
        /// Set once a point has been placed or jumped to, so a further "." press does nothing; C
        /// and backspace at the start clear it.
        /// </summary>
        private bool _has_decimal_point;

        /// <summary>
        /// While true, the next KeyUp on the amount box is consumed without acting; it starts true.
        /// </summary>
        private bool _skip_key_up;
        #endregion

        #region === Public Properties ===
        /// <summary>
        /// Amount of points to withdraw
        /// </summary>
        public decimal value_
        {
            get
            {
                return this._value;
            }
            private set
            {
                this._value = value;
            }
        }
        #endregion

        private decimal GetSaleAmount()
        {
            return _sale_amount;
        }

        private void SetSaleAmount(decimal d)
        {
            _sale_amount = d;
        }

        private int GetCursorPosition()
        {
            return _cursor_position;
        }

        private void SetCursorPosition(int d)
        {
            _cursor_position = d;
        }

        private bool GetHasDecimalPoint()
        {
            return _has_decimal_point;
        }

        private void SetHasDecimalPoint(bool d)
        {
            _has_decimal_point = d;
        }

        private bool GetSkipKeyUp()
        {
            return _skip_key_up;
        }

        private void SetSkipKeyUp(bool d)
        {
            _skip_key_up = d;
        }

        #region === Constructor ===
        /// <summary>
        /// Constructor
        /// </summary>
        public frm_promo_bonus_withdraw(decimal _current_doc_sale_amount)
        {
            InitializeComponent();
            // The first key release seen by the amount box is ignored; see txt_amount_KeyUp.
            this._skip_key_up = true;

            this.SetSaleAmount(_current_doc_sale_amount);

            // Each digit key supplies its value through its button text, so one handler serves
            // them all.
            this.btn_key_r4c1.Click += (d, e) => this.digit_button_Click(d, e);
            this.btn_key_r3c1.Click += (d, e) => this.digit_button_Click(d, e);
            this.btn_key_r3c2.Click += (d, e) => this.digit_button_Click(d, e);
            this.btn_key_r3c3.Click += (d, e) => this.digit_button_Click(d, e);
            this.btn_key_r2c1.Click += (d, e) => this.digit_button_Click(d, e);
            this.btn_key_r2c2.Click += (d, e) => this.digit_button_Click(d, e);
            this.btn_key_r2c3.Click += (d, e) => this.digit_button_Click(d, e);
            this.btn_key_r1c1.Click += (d, e) => this.digit_button_Click(d, e);
            this.btn_key_r1c2.Click += (d, e) => this.digit_button_Click(d, e);
            this.btn_key_r1c3.Click += (d, e) => this.digit_button_Click(d, e);
            this.btn_dot.Click += (d, e) => this.function_button_Click(d, e);
            this.btn_clear.Click += (d, e) => this.function_button_Click(d, e);
            this.btn_backspace.Click += (d, e) => this.function_button_Click(d, e);
            this.btn_enter.Click += (d, e) => this.function_button_Click(d, e);
            // Cancel stays the result unless Confirm later sets OK.
            this.DialogResult = DialogResult.Cancel;
            // Starting at "0" lets the first digit replace it in digit_button_Click.
            this.txt_amount.Text = "0";
            this.page_name.Text = Languages.GetValue("PROMO_BONUS_WITHDRAW");
            this.btn_cancel.Text = Languages.GetValue("btn_cancel");
        }
        #endregion

        #region === Event Handler ===
        /// <summary>
        /// Inserts the pressed key's text at the tracked cursor and advances the cursor by one. For
        /// example, "12" with the cursor at 2 and key 5 gives "125" with the cursor at 3.
        /// </summary>
        private void digit_button_Click(object d, EventArgs e)
        {
            SimpleButton simpleButton = (SimpleButton)d;
            // The box still shows the initial zero, so the first digit replaces it
            // and the cursor moves past that one character.
            if (txt_amount.Text == "0")
            {
                txt_amount.Text = simpleButton.Text;
                this.SetCursorPosition(1);
                return;
            }
            // A cursor past the end of the text would make Insert throw, so the press is ignored
            // instead.
            if (this.GetCursorPosition() > txt_amount.Text.Length)
            {
                return;
            }
            ButtonEdit buttonEdit = this.txt_amount;
            string text = this.txt_amount.Text;
            int position = GetCursorPosition();
            this.SetCursorPosition(position + 1);
            buttonEdit.Text = text.Insert(position, simpleButton.Text);
        }

        private void function_button_Click(object d, EventArgs e)
        {
            string text = ((SimpleButton)d).Text;
            // C empties the box instead of resetting it to "0", so the next digit is inserted at
            // index 0 rather than replacing a zero. An empty box fails to parse in Confirm.
            if (text == "C")
            {
                txt_amount.Text = "";
                this.SetHasDecimalPoint(false);
                this.SetCursorPosition(0);
                return;
            }
            if (text == "<")
            {
                // A selection is removed first and the cursor pulled back by its length; the
                // single-character delete below still runs afterwards.
                if (((DevExpress.XtraEditors.TextEdit)txt_amount).SelectionLength > 0)
                {
                    txt_amount.Text = txt_amount.Text.Remove(((DevExpress.XtraEditors.TextEdit)txt_amount).SelectionStart, ((DevExpress.XtraEditors.TextEdit)txt_amount).SelectionLength);
                    this.SetCursorPosition(GetCursorPosition() - ((DevExpress.XtraEditors.TextEdit)txt_amount).SelectionLength);
                }

                if (this.GetCursorPosition() > 0)
                {
                    // IndexOf gives -1 when there is no point, so the flag is only reset when a
                    // point exists after the selection start.
                    if (((DevExpress.XtraEditors.TextEdit)txt_amount).SelectionStart < txt_amount.Text.IndexOf("."))
                    {
                        this.SetHasDecimalPoint(false);
                    }
                    ButtonEdit buttonEdit = this.txt_amount;
                    string text2 = this.txt_amount.Text;
                    int position = this.GetCursorPosition() - 1;
                    this.SetCursorPosition(position);
                    // Remove with a count of one drops only the character before the cursor.
                    // For example, "123.45" with the cursor at 4 becomes "12345".
                    buttonEdit.Text = text2.Remove(position, 1);
                    return;
                }
                // With the cursor at 0 nothing is removed, but the point flag is still cleared.
                this.SetHasDecimalPoint(false);
                return;
            }
            else
            {
                // A second "." is ignored. The first one moves the cursor just past an existing
                // point, or inserts a point at the cursor when the text has none.
                if (text == "." && !this.GetHasDecimalPoint())
                {
                    int point = txt_amount.Text.IndexOf(".");
                    if (point < 0)
                    {
                        // Min keeps the insert inside the text even when the tracked cursor lies
                        // past its end. For example, "12" with the cursor at 2 becomes "12." with
                        // the cursor at 3.
                        point = Math.Min(this.GetCursorPosition(), txt_amount.Text.Length);
                        txt_amount.Text = txt_amount.Text.Insert(point, ".");
                    }
                    this.SetCursorPosition(point + 1);
                    this.SetHasDecimalPoint(true);
                }
                return;
            }
        }

        private void txt_amount_ButtonClick(object d, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Delete button clears the box; the text becomes empty while the tracked
            // cursor and point flag keep their values.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                txt_amount.Text = "";
            }
        }

        private void txt_amount_KeyUp(object d, KeyEventArgs e)
        {
            // Consumes the first release after construction and turns the skip off, whatever key
            // it was; later Return releases confirm.
            if (GetSkipKeyUp())
            {
                SetSkipKeyUp(false);
            }
            else if (e.KeyData == Keys.Return)
            {
                this.btn_enter_Click(null, null);
            }
        }
        #endregion

        #region === Method ===
        #region --- Button OK ---
        /// <summary>
        /// The Enter key and the OK button both route to Confirm.
        /// </summary>
        private void btn_enter_Click(object d, EventArgs e)
        {
            this.Confirm();
        }

        private void btn_ok_Click(object d, EventArgs e)
        {
            this.Confirm();
        }

        /// <summary>
        /// Validates the entered amount and closes the dialog
        /// </summary>
        private void Confirm()
        {
            decimal d;
            // decimal.TryParse uses the current culture, so an empty box or unreadable text leaves
            // the dialog open with no message.
            if (!decimal.TryParse(txt_amount.Text, out d))
            {
                return;
            }

            // Zero and negative amounts are rejected silently.
            if (d <= 0m)
            {
                return;
            }

            // The limit is exclusive. With a sale amount of 50.00, an entry of 50.00 is refused
            // with error 3031, whose text carries the limit formatted as currency, while 49.99
            // passes.
            if (d >= this.GetSaleAmount())
            {
                new frm_message(new Error(3031, string.Format("THE_POINTS_TO_BE_DEDUCTED_IS_REQUIRED_LESS_THAN{0:c2}", this.GetSaleAmount())), this);
                return;
            }

            // value_ is set before DialogResult so the caller can read the amount once the modal
            // dialog closes with OK.
            this.value_ = d;
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region --- Button Cancel ---
        private void Cancel()
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        /// <summary>
        /// Form-level keys: Return confirms like the Enter key, and Escape sets the result to
        /// Cancel.
        /// </summary>
        private void frm_KeyUp(object d, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                this.Confirm();
            }
            else if (e.KeyData == Keys.Escape)
            {
                this.Cancel();
            }
        }
        #endregion
    }
}
