/*
 * Walks a receipt's data path through PersistentRetail without any form: create a sale, find items
 * by barcode or code, add and edit lines, discount them, close, cancel, park and restore, return,
 * and list closed receipts. The constructor resets the database, loads the firm and server
 * settings into the static Setting, and opens a cash session that Branch then carries. Each call
 * uses a fresh PersistentRetail and checks its ErrorNo, since a refused call shows up as a false
 * result with ErrorNo set, as in the cancel test. Results are checked both through the returned
 * objects and by querying the tables with db.Scalar.
 */
using System;
using System.Linq;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Retail;
using Xunit;

namespace SybeTo.Tests
{
    /// <summary>
    /// The sale's path, on the data side, through PersistentRetail as frm_rmk,
    /// frm_rmkBox, frm_payment, frm_delayed_cheque_list, frm_cheque_search and
    /// frm_closed_cheque_list call it, against the private store database (store.sql: item 1001
    /// water 3500 with barcode 4600000000017, item 1002 chocolate 12000, return reason 1).
    /// </summary>
    [Collection(CashDeskDatabase.Collection)]
    public class SaleTests
    {
        readonly CashDeskDatabase db;
        /// <summary>
        /// The session opened in the constructor; the closed-receipt checks filter on it.
        /// </summary>
        readonly string session;

        public SaleTests(CashDeskDatabase db)
        {
            this.db = db;
            db.Reset();
            var r = new PersistentRetail();
            Setting.firm_setting = r.GetFirmSettings();      // as frm_main loads them
            Setting.server_settings = r.GetServerSetting();
            session = r.CashSessionOpen().Result;
            Branch.SetCashSessionUuid(session);
        }

        /// <summary>
        /// Every receipt starts here, and an empty uuid or a non-zero ErrorNo fails the test at
        /// once.
        /// </summary>
        static string NewSale()
        {
            var r = new PersistentRetail();
            string sale = r.CreateSale();                        // frm_rmk.Menus / .Checkout: a new receipt
            Assert.Equal(0, r.ErrorNo);
            Assert.False(string.IsNullOrEmpty(sale));
            return sale;
        }

        /// <summary>As frm_rmkBox finds the item (by barcode or by code) and frm_rmk.SaleRows adds the line.</summary>
        static string Sell(string sale, string input, SearchCriteria criteria, decimal quantity = 0)
        {
            var r = new PersistentRetail();
            // The criteria picks how the input is matched, and the first hit becomes the line's
            // item.
            var found = r.SearchItem(input, criteria, null);
            Assert.Equal(0, r.ErrorNo);
            Assert.NotEmpty(found);
            // The barcode is stored only when the item was found by barcode. Price type 0 is the
            // one whose discount cap the rule tests change.
            string line = r.AddStockOperation(new StockOperationAdd { document_uuid = sale, item_id = found[0].id, barcode = criteria == SearchCriteria.ByBarcode ? input : "", label = "", price_type_id = 0, quantity = quantity });
            Assert.Equal(0, r.ErrorNo);
            return line;
        }

        /// <summary>
        /// The line's unit price after any discount; price2 keeps the list price.
        /// </summary>
        decimal Price(string line) => Convert.ToDecimal(db.Scalar("SELECT price FROM stock_operations WHERE uuid = @p0", line));
        int Status(string sale) => Convert.ToInt32(db.Scalar("SELECT sale_status FROM doc_sales WHERE uuid = @p0", sale));

        /// <summary>Two items by barcode and by code, a quantity edit and a line discount, then the close.</summary>
        string SellTwoAndClose(out string water, out string choc)
        {
            string sale = NewSale();
            water = Sell(sale, "4600000000017", SearchCriteria.ByBarcode, 2);
            choc = Sell(sale, "1002", SearchCriteria.ByCode);
            // The water, added as 2 units, is changed to 3.
            Assert.True(new PersistentRetail().EditStockOperation_Row(water, 3));                    // quantity edit
            // 10% off 12000 gives the chocolate a price of 10800.
            Assert.True(new PersistentRetail().EditStockOpr_Row_Discount_Percent(choc, 10, true, 0)); // 10% on the line
            var r = new PersistentRetail();
            DocSale doc = r.GetDocSale(sale);                                                      // frm_payment's sale
            Assert.NotNull(doc);
            // The closed total is 3 × 3500 + 10800 = 21300.
            Assert.True(r.CloseSale(doc));                                                         // frm_payment.ConfirmSale
            Assert.Equal(0, r.ErrorNo);
            return sale;
        }

        [Fact]
        public void Sale_TwoItemsByBarcodeAndCode_WithLineDiscount_Closed_LeavesDocumentAndLines()
        {
            string water, choc;
            string sale = SellTwoAndClose(out water, out choc);

            Assert.Equal((int)SaleStatus.Closed, Status(sale));
            // The closed document must carry the session, user 1, a close date and a receipt code.
            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM doc_sales WHERE uuid = @p0 AND cash_session_uuid = @p1 AND user_id = 1 AND closecheck_date IS NOT NULL AND code IS NOT NULL", sale, session)));
            Assert.Equal(3m, Convert.ToDecimal(db.Scalar("SELECT quantity FROM stock_operations WHERE uuid = @p0 AND item_id = 1001 AND document_uuid = @p1", water, sale)));
            Assert.Equal(3500m, Price(water));
            Assert.Equal(10800m, Price(choc));
            // The discount lowers price only; price2 keeps the 12000 list price.
            Assert.Equal(12000m, Convert.ToDecimal(db.Scalar("SELECT price2 FROM stock_operations WHERE uuid = @p0", choc)));
            Assert.Equal(21300m, Convert.ToDecimal(db.Scalar("SELECT SUM(quantity * price) FROM stock_operations WHERE document_uuid = @p0", sale)));

            // the sale's lines as the payment form and the cheque read them back
            StockOperation[] lines = new PersistentRetail().GetStockOperations_REF(sale, false);
            Assert.Equal(new[] { "Chocolate bar 100 g", "Mineral water 0.5 l" }, lines.Select(l => l.item.name).OrderBy(n => n).ToArray());
            Assert.Equal(21300m, lines.Sum(l => l.quantity * l.price));
        }

        [Fact]
        public void NextSale_AfterAClosedOne_OrOneLeftOpen_IsANewDocument()
        {
            string water, choc;
            string first = SellTwoAndClose(out water, out choc);
            string second = NewSale();
            // Closing ends the sale, so CreateSale gives a new document that is open (status 0)
            // and has no lines.
            Assert.NotEqual(first, second);
            Assert.Equal(0, Status(second));
            Assert.Empty(new PersistentRetail().GetStockOperations_TMP(second, false));
            string third = NewSale();                            // the second was left open (a till stopped mid-sale)
            // An open sale left without lines is not handed back either; each call makes a new
            // document.
            Assert.NotEqual(second, third);
        }

        [Fact]
        public void Lines_AreReadBackWithTheirItems_AndAReceiptDiscountRescalesEveryLine()
        {
            string sale = NewSale();
            string water = Sell(sale, "4600000000017", SearchCriteria.ByBarcode, 2);
            string choc = Sell(sale, "1002", SearchCriteria.ByCode);

            var r = new PersistentRetail();
            // 10% on the whole receipt: water 3500 becomes 3150 and chocolate 12000 becomes 10800,
            // with quantities untouched.
            Assert.True(r.EditStockOpr_Discount_Percent(sale, 10, true, 0));                        // frm_rmkBox receipt discount
            StockOperation[] lines = r.GetStockOperations_TMP(sale, false);                        // frm_rmk.SaleRows's grid rows
            Assert.Equal(0, r.ErrorNo);
            Assert.Equal(2, lines.Length);
            StockOperation w = lines.Single(l => l.uuid == water);
            Assert.Equal(1001L, w.item.id);
            Assert.Equal("Mineral water 0.5 l", w.item.name);
            Assert.Equal(2m, w.quantity);
            Assert.Equal(3150m, w.price);
            Assert.Equal(3500m, w.price2);
            Assert.Equal(10800m, lines.Single(l => l.uuid == choc).price);
        }

        [Fact]
        public void RowEdit_QuantityAndPrice_KeepTheListPriceForTheDiscount()
        {
            string sale = NewSale();
            string water = Sell(sale, "4600000000017", SearchCriteria.ByBarcode);
            // Sets quantity 2 and a manual price of 3000.
            Assert.True(new PersistentRetail().EditStockOperation_Row(water, 2, 3000));            // frm_edit_row_rmk: quantity and price
            StockOperation line = new PersistentRetail().GetStockOperations_TMP(sale, false).Single();
            Assert.Equal(2m, line.quantity);
            Assert.Equal(3000m, line.price);
            Assert.Equal(3500m, line.price2);
            // The discount is per unit: price2 3500 − price 3000 = 1000, not 2000 for the two
            // units.
            Assert.Equal(1000m, line.discount);
        }

        [Fact]
        public void ItemSearch_WithTheTickedCriteria_KeepsEachOne_AndLeavesTheCodeOutForText()
        {
            var r = new PersistentRetail();                                                        // frm_item_search's ticked categories
            // With categories 4 and 1, "0024" matches the end of the chocolate's barcode
            // 4600000000024, so item 1002 is found.
            var byBarcodeOrCode = r.SearchItem("0024", SearchCriteria.Custom, new[] { 4, 1 });    // the barcode part, then the code
            Assert.Equal(0, r.ErrorNo);
            Assert.Contains(byBarcodeOrCode, i => i.id == 1002);
            // Text that is no number must not raise an error even with the code criterion ticked,
            // and the name match finds item 1003.
            var byNameOrCode = r.SearchItem("apples", SearchCriteria.Custom, new[] { 2, 1 });     // text that is no code
            Assert.Equal(0, r.ErrorNo);
            Assert.Contains(byNameOrCode, i => i.id == 1003);
        }

        [Fact]
        public void FastItems_ArePricedWithTheirVat_AndPinningTogglesTheFavourite()
        {
            var r = new PersistentRetail();                                   // frm_fast_items' ungrouped buttons
            // The ids returned are fast-item ids, not item ids, and the assertions below look the
            // buttons up by them.
            long water = r.AddFastItem(1001, 0), choc = r.AddFastItem(1002, 0);
            db.Exec("UPDATE items SET vat_group_id = 0 WHERE id = 1002");     // a VAT group with no rate
            try
            {
                Assert.Equal(0, r.ErrorNo);
                FastItem[] items = r.GetFastItems(0, 0);
                Assert.Equal(0, r.ErrorNo);
                // 3500 × 1.12 = 3920.
                Assert.Equal(3920m, items.Single(i => i.id == water).price);   // 3500 and 12 %
                Assert.Equal(12000m, items.Single(i => i.id == choc).price);   // no rate: the price as it is
                Assert.False(items.Single(i => i.id == water).favourite);

                // Each call flips the favourite flag and returns 1, so two calls leave the flag
                // where it began.
                Assert.Equal(1, r.FavoritePinUnpinFastItem(water));
                Assert.True(r.GetFastItems(0, 0).Single(i => i.id == water).favourite);
                Assert.Equal(1, r.FavoritePinUnpinFastItem(water));
                Assert.False(r.GetFastItems(0, 0).Single(i => i.id == water).favourite);
            }
            finally
            {
                // Restores the VAT group and removes the fast items even when an assertion fails.
                db.Exec("UPDATE items SET vat_group_id = 1 WHERE id = 1002");
                r.DeleteFastItem(water);
                r.DeleteFastItem(choc);
            }
        }

        [Fact]
        public void CancelSale_MarksTheDocumentCancelled_AndIsRefusedWhileAPaymentIsLive()
        {
            string sale = NewSale();
            Sell(sale, "4600000000017", SearchCriteria.ByBarcode);
            Assert.True(new PersistentRetail().CancelSale(sale));                                  // frm_rmk.InputAndRow / .Menus
            Assert.Equal((int)SaleStatus.Canceled, Status(sale));

            string paid = NewSale();
            // A payment row of 100 is written on the open sale; its presence makes the cancel
            // below refused.
            db.Exec("INSERT INTO doc_payment (uuid, document_uuid, value_type, \"VALUE\") VALUES (@p0, @p1, 1, 100)", Guid.NewGuid().ToString(), paid);
            var r = new PersistentRetail();
            Assert.False(r.CancelSale(paid));
            // The cancel is refused with error 3041, leaving the sale open with status 0.
            Assert.Equal(3041, r.ErrorNo);
            Assert.Equal(0, Status(paid));
        }

        [Fact]
        public void ParkAndRestore_KeepsTheLines_AndTheRestoredSaleIsOpenAgain()
        {
            string sale = NewSale();
            Sell(sale, "4600000000017", SearchCriteria.ByBarcode, 2);
            Sell(sale, "1002", SearchCriteria.ByCode);

            var r = new PersistentRetail();
            // Parking sets the status to Delayed, so the next CreateSale opens another document.
            Assert.True(r.DelaySale(sale));                                                        // frm_rmk.Menus park
            Assert.Equal(0, r.ErrorNo);
            Assert.Equal((int)SaleStatus.Delayed, Status(sale));
            string next = NewSale();                                                               // the till goes on with a new receipt
            Assert.NotEqual(sale, next);

            DocSale[] parked = new PersistentRetail().Get_Delayed_Payment_DocSales();              // frm_delayed_cheque_list
            // Only the parked sale is listed; the new one is open, not delayed.
            Assert.Equal(new[] { sale }, parked.Select(p => p.uuid).ToArray());
            // Parking keeps both lines.
            Assert.Equal(2, new PersistentRetail().GetStockOperations_TMP(sale, false).Length);

            // Restoring sets the status back to 0 and takes the sale off the parked list.
            Assert.True(new PersistentRetail().RestoreDelayedSale_Payment(sale));
            Assert.Equal(0, Status(sale));
            Assert.Empty(new PersistentRetail().Get_Delayed_Payment_DocSales());
            Assert.True(new PersistentRetail().CancelSale(sale));                                  // a restored sale is an open sale
            Assert.Equal((int)SaleStatus.Canceled, Status(sale));
        }

        [Fact]
        public void Return_AgainstTheOriginalReceipt_WithAReason()
        {
            string water, choc;
            string original = SellTwoAndClose(out water, out choc);
            string code = Convert.ToString(db.Scalar("SELECT code FROM doc_sales WHERE uuid = @p0", original));

            string ret = NewSale();
            // The return switch is set while the receipt still has no lines.
            Assert.False(new PersistentRetail().HasStockOperations_TMP(ret).Value);                // frm_rmk: return switch on an empty receipt
            Assert.True(new PersistentRetail().SetIsReturnToDocSale(ret, true, 1));                // with reason 1 (frm_return_reason_list)

            var search = new PersistentRetail();                                                   // frm_cheque_search by the receipt's code
            // The original is found by its receipt code alone.
            DocSale found = search.GetDocSale("", code);
            Assert.Equal(original, found.uuid);
            StockOperation[] lines = search.GetStockOperations_REF_ForReturn(code, true);
            Assert.Equal(0, search.ErrorNo);
            Assert.Equal(2, lines.Length);
            // Lines are copied with price, price2 and VAT as they were sold, so the return totals
            // the original's 21300.
            Assert.True(search.AddStockOperations(lines.Select(so => new StockOperationAdd
            {
                document_uuid = ret, item_id = so.item.id, quantity = so.quantity, price = so.price, price2 = so.price2,
                vat_value = so.vat_value, barcode = so.barcode, label = so.label
            }).ToArray()));

            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM doc_sales WHERE uuid = @p0 AND is_return = 1 AND return_reason_id = 1", ret)));
            Assert.Equal(21300m, Convert.ToDecimal(db.Scalar("SELECT SUM(quantity * price) FROM stock_operations WHERE document_uuid = @p0", ret)));
            Assert.True(new PersistentRetail().HasStockOperations_TMP(ret).Value);
            DocSale read = new PersistentRetail().GetDocSale(ret);
            Assert.True(read.is_return);

            var r = new PersistentRetail();
            // A return is closed through the same CloseSale as a sale.
            Assert.True(r.CloseSale(read));
            Assert.Equal((int)SaleStatus.Closed, Status(ret));
        }

        [Fact]
        public void ClosedChequeList_ShowsTheSessionsClosedSales_AndTheReprintPrintsThem()
        {
            string water, choc;
            string closed = SellTwoAndClose(out water, out choc);
            string cancelled = NewSale();
            Assert.True(new PersistentRetail().CancelSale(cancelled));
            string open = NewSale();                                                               // the receipt now on screen
            Assert.NotEqual(cancelled, open);

            var r = new PersistentRetail();
            // The default list holds only the session's closed sales, not the cancelled one or the
            // open one.
            DocSale[] list = r.GetClosedDocSales(session);                                         // frm_closed_cheque_list
            Assert.Equal(0, r.ErrorNo);
            Assert.Equal(new[] { closed }, list.Select(d => d.uuid).ToArray());
            // With the flag set, cancelled sales are listed too, but the open one still is not.
            Assert.Equal(new[] { cancelled, closed }.OrderBy(x => x), new PersistentRetail().GetClosedDocSales(session, true).Select(d => d.uuid).OrderBy(x => x));
            string code = Convert.ToString(db.Scalar("SELECT code FROM doc_sales WHERE uuid = @p0", closed));

            // The reprinted page is found by the receipt's code line.
            string text = CashDeskDatabase.PrintedText(() => new PersistentRetail().PrintPositionsCheque(closed), "Receipt: " + code);

            Assert.Contains("SALE", text);
            Assert.Contains("Cashier: " + db.Cashier, text);
            Assert.Contains("Mineral water 0.5 l", text);
            Assert.Contains("Chocolate bar 100 g", text);
        }
    }
}
