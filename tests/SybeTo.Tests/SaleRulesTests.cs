/*
 * Drives the sale screen frm_rmk through its own private handlers by reflection, as if the cashier
 * typed into the input box and pressed Enter. Each test then checks the stock_operations rows the
 * sale left. The constructor gives each test an open session and a new sale, and OnScreen builds
 * the screen on the program's UI thread and runs the steps on it in order. A timer on that thread
 * records and closes each modal dialog it finds, so a message ends up in Shown instead of blocking
 * the test, and confirm chooses how a confirmation is answered. Totals are read straight from the
 * database with Sum and Quantity.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using SybeTo.Forms;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.SignalRServer;
using Xunit;

namespace SybeTo.Tests
{
    /// <summary>
    /// The rules the sale rests on, through the sale screen's own code as its input box runs it
    /// (text typed into the box, then the entry the Enter key dispatches to): scale barcodes by
    /// prefix (store.sql: 22 weight PPCCCCCWWWWWX, 21 pieces PPCCCCCQQQQQX), discount caps, and the
    /// receipt-wide sum discount that rescales every line and puts the rounding remainder on the
    /// dearest line. Messages the screen shows are recorded and closed, as a cashier would.
    /// </summary>
    [Collection(CashDeskDatabase.Collection)]
    public class SaleRulesTests
    {
        readonly CashDeskDatabase db;
        readonly string sale;
        /// <summary>
        /// Type names of the modal forms the timer closed, in the order seen; it is read and
        /// written under a lock on itself.
        /// </summary>
        readonly List<string> Shown = new List<string>();
        DialogResult confirm = DialogResult.None; // the answer to a confirmation; None closes it

        public SaleRulesTests(CashDeskDatabase db)
        {
            this.db = db;
            db.Reset();
            // A 100% cap on price type 0 keeps the caps out of the tests that are not about them;
            // the caps test lowers it itself.
            db.Exec("UPDATE price_types SET max_discount = 100 WHERE price_type_id = 0");
            var r = new PersistentRetail();
            // The screen reads these static settings, so they are loaded before it is built.
            Setting.firm_setting = r.GetFirmSettings();
            Setting.server_settings = r.GetServerSetting();
            // Branch carries the open session, and the sale created next is the one every screen
            // in this class is built on.
            Branch.SetCashSessionUuid(r.CashSessionOpen().Result);
            sale = new PersistentRetail().CreateSale();
            // The screen is not shown here, and the item picture loader invokes on the window's handle.
            Setting.cash_settings.ShowItemImage = false;
        }

        /// <summary>Runs the steps on one sale screen holding the test's sale, on the tests' UI thread.</summary>
        void OnScreen(params Action<frm_rmk>[] steps)
        {
            Exception failed = null;
            // The screen and its timer are created and used on the program's UI thread, and the
            // steps run there too.
            ProgramThread.Instance.Do(() =>
            {
                try
                {
                    SignalRClient client = null;
                    using (var form = new frm_rmk(ref client, sale))
                    using (var watch = new Timer { Interval = 300 })
                    {
                        // A WinForms timer ticks only while the UI thread pumps messages, which
                        // during a step happens inside a modal dialog's loop. Each dialog is
                        // therefore found and closed from within its own loop, and the step then
                        // goes on.
                        watch.Tick += (s, e) =>
                        {
                            var open = new List<Form>();
                            // The forms are copied first because closing a form changes
                            // Application.OpenForms while it is being enumerated.
                            foreach (Form f in Application.OpenForms) open.Add(f);
                            foreach (Form f in open)
                                if (f != form && f.Modal)
                                {
                                    lock (Shown) Shown.Add(f.GetType().Name);
                                    // Only a frm_message_ok_cancel takes the set answer. Setting
                                    // DialogResult on a modal form ends it with that result, and
                                    // Close ends it with Cancel.
                                    if (f is frm_message_ok_cancel && confirm != DialogResult.None) f.DialogResult = confirm; else f.Close();
                                }
                        };
                        watch.Start();
                        // The steps share one form, so later steps see the lines and discounts
                        // that earlier ones added.
                        foreach (var step in steps) step(form);
                    }
                }
                catch (Exception e) { failed = e; }
            });
            // The screen's exception, caught on the UI thread, is rethrown here with it as the
            // inner exception.
            if (failed != null) throw new InvalidOperationException("the sale screen failed", failed);
        }

        /// <summary>Types the text and enters it as the given entry.</summary>
        static Action<frm_rmk> Enter(EnteringDataType type, string text, string entry, params object[] args) => form =>
        {
            // The entering type is set before the text and the handler, in the same order the
            // screen's input box uses.
            Call(form, "SetEnteringDataType", type);
            ((Control)Field(form, "textEdit1")).Text = text;
            Call(form, entry, args);
        };

        static Action<frm_rmk> Scan(string barcode) => Enter(EnteringDataType.PosValue, barcode, "OnBarcodeEntered", SearchCriteria.ByBarcode);

        /// <summary>
        /// A wrong field name makes GetField return null, and GetValue then throws
        /// NullReferenceException.
        /// </summary>
        static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        static void Call(object o, string name, params object[] args)
        {
            // GetMethod by name alone throws AmbiguousMatchException for an overloaded name, so
            // only methods with a single overload can be called this way. The invocation wrapper
            // is removed so the handler's own exception reaches OnScreen.
            try { o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// COALESCE makes an empty sale sum to 0 instead of DBNull. The where text is spliced into
        /// the SQL as it is, while the sale uuid is passed as a parameter.
        /// </summary>
        decimal Sum(string where) => Convert.ToDecimal(db.Scalar("SELECT COALESCE(SUM(quantity * price), 0) FROM stock_operations WHERE document_uuid = @p0 AND " + where, sale));
        decimal Quantity(long item) => Convert.ToDecimal(db.Scalar("SELECT COALESCE(SUM(quantity), 0) FROM stock_operations WHERE document_uuid = @p0 AND item_id = @p1", sale, item));

        [Fact]
        public void WeightBarcode_AddsTheItemOfItsCodeWithTheWeightInKilograms_AndTheGridShowsIt()
        {
            string shown = null;
            // Under the weight layout 22 CCCCC WWWWW X, code 01003 is item 1003 and 01500 is 1500
            // grams, which is 1.5 kg.
            OnScreen(Scan("2201003015005"), form =>
            {
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(form, "gridView1");
                view.GetRowCellDisplayText(0, "quantity");             // formatted by the line's unit type (item.unit.type)
                shown = view.GetRowCellDisplayText(0, "item.name");
            });
            Assert.Empty(Shown);
            Assert.Equal("Apples", shown);
            Assert.Equal(1.5m, Quantity(1003));
            // 27000 = 1.5 × 18000, so the line holds the weight as its quantity at a per-kilogram
            // price of 18000.
            Assert.Equal(27000m, Sum("item_id = 1003"));
        }

        [Fact]
        public void PieceBarcode_AddsTheItemOfItsCodeWithTheCount()
        {
            // Under the pieces layout 21 CCCCC QQQQQ X, this code is item 01002 with a count of
            // 00003.
            OnScreen(Scan("2101002000039"));
            Assert.Empty(Shown);
            Assert.Equal(3m, Quantity(1002));
        }

        [Fact]
        public void UnknownBarcode_AddsNothingAndSaysSo()
        {
            // No item carries this barcode, so a message is shown and no line is written.
            OnScreen(Scan("4600000009999"));
            Assert.NotEmpty(Shown);
            Assert.Equal(0m, Sum("1 = 1"));
        }

        [Fact]
        public void InputThatFindsNothing_ShowsAMessageAndAddsNothing()
        {
            Task card = null;
            DialogResult children = DialogResult.None;
            // Each of these inputs must end in a message rather than an exception, and at least
            // three messages must have been shown.
            OnScreen(Scan("2201003"),                                                       // shorter than the weight mask
                form => form.Public_AddandGetStockOperation(999999),                      // no such item
                form => card = (Task)typeof(frm_rmk).GetMethod("GetRetailCard", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { 0L, "", true }),                          // the card entry with an empty box
                form =>
                {
                    SignalRClient client = null;                                           // an item whose children fail to load
                    using (var search = new frm_item_search(ref client, null, null, false, 0, 1001)) children = search.ShowDialog(form);
                });
            Assert.True(Shown.Count >= 3);
            Assert.Equal(0m, Sum("1 = 1"));
            // The card lookup's task must finish normally, not faulted or still running.
            Assert.Equal(TaskStatus.RanToCompletion, card.Status);
            // When loading the children fails, the search dialog ends with Cancel.
            Assert.Equal(DialogResult.Cancel, children);
        }

        [Fact]
        public void ClosingWithRowsWithoutTheRightToCancel_KeepsTheScreenAndTheSaleOpen()
        {
            int cancelSale = (int)PersistentRetail.PermissionEnum.doc_sale_status_cancel_sale;
            // Without this permission, the cashier may not cancel a sale that has lines.
            db.Exec("DELETE FROM admin_user_permissions WHERE admin_user_id = @p0 AND permission_id = @p1", CashDeskDatabase.User, cancelSale);
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            confirm = DialogResult.OK;                                                     // the cashier confirms the cancel
            try
            {
                // The closing handler is called directly with the event args, so the test can read
                // Cancel afterwards.
                OnScreen(Scan("2101002000039"), form => Call(form, "frm_rmk_FormClosing", form, closing));
            }
            finally { db.Exec("INSERT INTO admin_user_permissions (admin_user_id, permission_id) VALUES (@p0, @p1)", CashDeskDatabase.User, cancelSale); }
            // Even though the confirmation is answered OK, Cancel stays set, the screen stays open
            // and the sale keeps status 0.
            Assert.True(closing.Cancel);
            Assert.Contains("frm_message", Shown);
            Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT sale_status FROM doc_sales WHERE uuid = @p0", sale)));
        }

        [Fact]
        public void BonusWithdrawalKeypad_TypesDigitsAPointAndBackspace()
        {
            decimal taken = 0;
            ProgramThread.Instance.Do(() =>
            {
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // Under the invariant culture, the point typed by btn_dot has to read as the
                // decimal separator.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                try
                {
                    using (var form = new frm_promo_bonus_withdraw(100m))
                    {
                        // Digit keys go to digit_button_Click and the others to
                        // function_button_Click, each with the button as sender. The backspace
                        // drops the first 5, so the text becomes 79.5.
                        foreach (string key in new[] { "btn_key_r3c1", "btn_key_r3c3", "btn_key_r2c2", "btn_backspace", "btn_dot", "btn_key_r2c2" }) // 7 9 5 < . 5
                            Call(form, key.StartsWith("btn_key") ? "digit_button_Click" : "function_button_Click", Field(form, key), EventArgs.Empty);
                        Call(form, "Confirm");
                        taken = form.value_;
                    }
                }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            });
            Assert.Equal(79.5m, taken);
        }

        [Fact]
        public void DecimalsForSql_HaveAPointAndNoGroupSeparatorInAnyCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE"); // 1.234,5
                // The lookup names the decimal parameter list so that the decimal overload is
                // chosen among same-named methods.
                var toSql = typeof(frm_rmk).Assembly.GetType("System.DecimalExtension").GetMethod("ToSQLString", new[] { typeof(decimal) }); // 002 has one of the same name
                // Under de-DE the default format would give a comma, but the SQL form keeps the
                // point and has no group separator.
                Assert.Equal("1234.5", toSql.Invoke(null, new object[] { 1234.5m }));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void ReceiptSumDiscount_RescalesEveryLine_AndPutsTheRoundingRemainderOnTheDearestLine()
        {
            // 3500 + 12000 = 15500; 100 off gives 15400, ratio 0.99 -> 3465 + 11880 = 15345;
            // the remainder 55 goes onto the chocolate (the dearest line): 11935
            OnScreen(Scan("4600000000017"), Scan("4600000000024"), Enter(EnteringDataType.PriceDiscount, "100", "OnPriceDiscount", true, 0m, true));
            Assert.Empty(Shown);
            // The receipt total is exactly 15500 − 100, because the remainder makes up what the
            // ratio rounding left out.
            Assert.Equal(15400m, Sum("1 = 1"));
            Assert.Equal(3465m, Sum("item_id = 1001"));
            Assert.Equal(11935m, Sum("item_id = 1002"));
        }

        [Fact]
        public void DiscountCaps_ThePriceTypesMaximumAndTheWholeReceiptAreRefused()
        {
            int refused = 0;
            decimal total = 0, lineDiscounted = 0;
            // Takes a snapshot after the three refused entries: the number of messages so far and
            // the total, which must still be untouched.
            Action<frm_rmk> count = form => { lock (Shown) refused = Shown.Count; total = Sum("1 = 1"); };
            // Sets a 10% cap on price type 0 for this test.
            db.Exec("UPDATE price_types SET max_discount = 10 WHERE price_type_id = 0");
            OnScreen(Scan("4600000000017"), Scan("4600000000024"),
                Enter(EnteringDataType.PriceDiscount, "2000", "OnPriceDiscount", true, 0m, true),   // 13% of the receipt
                Enter(EnteringDataType.PercentDiscount, "15", "OnPercentDiscount"),                // 15% of the receipt
                Enter(EnteringDataType.RowPercentDiscount, "11", "OnRowPercentDiscount"),          // 11% of a line
                count,
                Enter(EnteringDataType.RowPercentDiscount, "10", "OnRowPercentDiscount"),          // 10% of the focused line
                form => lineDiscounted = Sum("1 = 1"),
                form => db.Exec("UPDATE price_types SET max_discount = 100 WHERE price_type_id = 0"),
                Enter(EnteringDataType.PercentDiscount, "100", "OnPercentDiscount"),               // never the whole receipt
                form => db.Exec("UPDATE price_types SET max_discount = 10 WHERE price_type_id = 0"),
                Enter(EnteringDataType.PercentDiscount, "10", "OnPercentDiscount"));               // within the cap
            // 2000 of 15500 is about 12.9%, and 15% and 11% also exceed the 10% cap. That gives
            // three messages and a total still at 15500.
            Assert.Equal(3, refused);
            Assert.Equal(15500m, total);
            // 10% on the water gives 3150 + 12000 = 15150, and on the chocolate 3500 + 10800 =
            // 14300. Either line may hold the focus.
            Assert.Contains(lineDiscounted, new[] { 15150m, 14300m });                             // one line at 90%
            // The fourth message comes from the 100% receipt discount, which is refused even with
            // the cap at 100.
            Assert.Equal(4, Shown.Count);
            // 13950 = 15500 × 0.9: every line ends at 90% of its list price. The line discount is
            // not compounded, which would have given 13635 or 12870.
            Assert.Equal(13950m, Sum("1 = 1"));
        }
    }
}
