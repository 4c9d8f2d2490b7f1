/*
 * Records payments against the active sale document, with extra checks when an Arcus2 device is
 * active, and prints the document text the retail store returns. It also handles the payment
 * form's row navigation, keyboard routing, tile templates and resizing. The load handler closes
 * the form at once when the store's no-payments check passes. The trailing one-line aliases
 * forward to these handlers.
 */
using System;
using System.Windows.Forms;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using System.Dynamic;
using SybeTo.Properties;
using SybeTo.Models;
using SybeTo.Global.Settings;
using SybeTo.Persistents.Retail;
using Microsoft.AspNet.SignalR.Client.Http;


namespace SybeTo.Forms {
    public partial class frm_payment : DevExpress.XtraEditors.XtraForm {

        private void addPayment(PaymentType type) {

            // Arcus2 rules apply only while that device is active. Otherwise any payment type goes
            // straight to the store.
            if (Setting.device_management.IsArcus2Active) {

                // A return document may not use the Arcus2 payment type. It shows error 3049 and
                // records nothing.
                if (getActiveDocSale().is_return) {
                    if (type.id == SybeTo.Global.Settings.Setting.device_management.Arcus2PaymentTypeId) {
                        new frm_message(new Error(3049, ""), this);
                        return;
                    }

                }

                if (type.id == SybeTo.Global.Settings.Setting.device_management.Arcus2PaymentTypeId) {

                    // For the Arcus2 type, a false result from arcus_2_with_tip aborts before any
                    // payment is built or sent.
                    if (!arcus_2_with_tip()) {
                        return;
                    }

                }
            }
            DocPaymentAdd doc_payment = new DocPaymentAdd()
            {
                doc_sale_uuid = getActiveDocSale().uuid,
                type_id = type.id,
                value = spin_payment_value.Value
            };

            // Change is filled in only for a cash type with a positive remainder. Inside this
            // branch has_change is therefore always true.
            if (type.is_cash && cal_price_rest.Value > 0) {
                doc_payment.has_change = type.is_cash && cal_price_rest.Value > 0;
                // The remainder is stored negated, so a rest of 5.00 becomes a change_value of
                // -5.00.
                doc_payment.change_value = -cal_price_rest.Value;
            }

            var doc = persistent_retail.AddPayment(doc_payment);

            // The store's error number is checked before its result is used. On error the message
            // is shown and nothing is printed.
            if (persistent_retail.ErrorNo > 0) {
                new frm_message(new Error(persistent_retail.ErrorNo, persistent_retail.ErrorDescription), this);
                return;
            }


            // An empty or whitespace result means there is nothing to print.
            if (string.IsNullOrWhiteSpace(doc))
                return;

            printDoc(doc);

        }

        /// <summary>
        /// Does a linear scan of the tile view's PaymentType array. It returns the first type with
        /// a matching shortkey, or null if none matches.
        /// </summary>
        private PaymentType getPaymentTypeByShortkey(Int16 shortkey) {
            var payment_types = (PaymentType[])tileView1.DataSource;

            foreach (var item in payment_types) {
                if (item.shortkey == shortkey) {
                    return item;
                }
            }

            return null;
        }

        private void gridDetails_DoubleClick(object sender, EventArgs e) {
            // Moves focus up one row but never above row 0.
            if (grid_view.FocusedRowHandle - 1 >= 0) {
                grid_view.FocusedRowHandle -= 1;
            }

        }

        private void _BtnNextRow_Click(object sender, EventArgs e) {
            // Moves focus down one row but never past the last data row. With 3 rows, handle 2
            // stays at 2.
            if (grid_view.FocusedRowHandle + 1 < grid_view.DataRowCount) {
                grid_view.FocusedRowHandle += 1;
            }
        }

        private void grid_details_KeyDown(object sender, KeyEventArgs e) {
            // Up and Down return early and leave the grid's own navigation alone. Delete goes to
            // the delete-row handler.
            if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Up) {
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                _BtnDeleteRow_Click(sender, new EventArgs());
        }

        private void GridView1_CustomItemTemplate(object sender, DevExpress.XtraGrid.Views.Tile.TileViewCustomItemTemplateEventArgs e) {
            PaymentType row = (PaymentType)((DevExpress.XtraGrid.Views.Tile.TileView)sender).GetRow(e.RowHandle);

            if (row == null) {
                return;
            }

            // Tiles with a shortkey above 0 get "ShowTemplate"; the rest keep the default
            // template.
            if (row.shortkey > 0) {
                e.Template = e.Templates["ShowTemplate"];
            }
        }

        private void tileView1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete) {
                _BtnDeleteRow_Click(sender, new EventArgs());
                return;
            }
        }

        private void Frm_payment_KeyDown(object sender, KeyEventArgs e) {

        }

        private void panelControl1_Resize(object sender, EventArgs e) {
            // Keeps the button 70 pixels above the panel's bottom edge after each resize.
            simpleButton1.Top = panelControl1.Height - 70;
        }

        private void Frm_payment_Load(object sender, EventArgs e) {
            // When the check returns true, the form closes with Cancel before anything else runs.
            // Otherwise message 3056 is shown and the form stays open.
            if (persistent_retail.NoPaymnetsCheck(getActiveDocSale().uuid)) {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            } else {
                new frm_message(new Error(3056, ""), this);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Other names the partials use for members of this file; each forwards in one line.
        private PaymentType GetPaymentTypeByPaymentIndex(short index) => getPaymentTypeByShortkey(index);
        private void btnUp_Click(object sender, EventArgs e) => gridDetails_DoubleClick(sender, e);
        private void btnDown_Click(object sender, EventArgs e) => _BtnNextRow_Click(sender, e);
        /// <summary>
        /// addPayment runs synchronously, so the returned task is already complete.
        /// </summary>
        private System.Threading.Tasks.Task PerformPayment(PaymentType type) { addPayment(type); return System.Threading.Tasks.Task.CompletedTask; }
        // End of the other names.
    }
}
