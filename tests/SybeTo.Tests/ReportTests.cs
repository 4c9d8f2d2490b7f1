/*
 * Checks the cash-desk reports against a freshly reset database. Each test opens a session through
 * PersistentRetail, seeds closed sales with the database helper's AddClosedSale and cash
 * operations with AddCashOperations, then reads the figures back. Printed output is captured by
 * CashDeskDatabase.PrintedText, which runs the print call and yields the text found with the given
 * heading, so the assertions work on substrings. The X report and the period sales report get the
 * same kind of seed: sales paid in cash and by card, and one cash return.
 */
using System;
using System.Linq;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Cheques;
using SybeTo.Persistents.Retail;
using Xunit;

namespace SybeTo.Tests
{
    /// <summary>
    /// The X report of the open session (btn_XReport), cash in / cash out with
    /// their cheque and the cash journal (frm_cash_journal_list), the sales report of a period
    /// (frm_report).
    /// </summary>
    [Collection(CashDeskDatabase.Collection)]
    public class ReportTests
    {
        readonly CashDeskDatabase db;
        /// <summary>
        /// Resets the shared database so every test starts from the same store data.
        /// </summary>
        public ReportTests(CashDeskDatabase db) { this.db = db; db.Reset(); }

        [Fact]
        public void XReport_PrintsTheOpenSessionsFigures()
        {
            var retail = new PersistentRetail();
            string session = retail.CashSessionOpen().Result;
            // A cash sale of two units of item 1001 at 50, paid 120 with 20 change, so it keeps
            // 100 in cash. The next line is a 50 card sale and the one after it a 30 cash return.
            db.AddClosedSale(session, false, 1, 120m, 20m, null, 1001L, 2m, 50m);
            db.AddClosedSale(session, false, 2, 50m, 0m, null, 1002L, 1m, 50m);
            db.AddClosedSale(session, true, 1, 30m, 0m, null, 1001L, 1m, 30m);
            // Type 3 books 40 into the drawer and type 4 takes 15 out, matching the Cash in and
            // Cash out lines asserted below.
            Assert.True(retail.AddCashOperations(1, 3, 40m));
            Assert.True(retail.AddCashOperations(1, 4, 15m));

            // The X report is printed for the session opened above; its page is found by the
            // report heading.
            string text = CashDeskDatabase.PrintedText(() => new PersistentRetail().PrintSessionXReportCheque(session), "CASH SESSION REPORT");

            Assert.Contains("Session: 1", text);
            Assert.Contains("Opened:", text);
            Assert.Contains(db.Cashier, text);
            // Two receipts and two positions come from the sales only. Units are 2 + 1 = 3, so the
            // returned unit is not counted.
            Assert.Contains("Receipts: 2", text);          // two sales
            Assert.Contains("Positions: 2", text);
            Assert.Contains("Units: 3", text);
            Assert.Contains("Sale Cash: 100.00", text);    // 120 paid, 20 change
            Assert.Contains("Sale Card: 50.00", text);
            Assert.Contains("Sales total: 150.00", text);
            Assert.Contains("Receipts: 1", text);          // one return
            Assert.Contains("Return Cash: 30.00", text);
            Assert.Contains("Returns total: 30.00", text);
            // Cash sales shows the 120 tendered before change, while Sale Cash above shows the 100
            // kept after it.
            Assert.Contains("Cash sales: 120.00", text);
            Assert.Contains("Change given: 20.00", text);
            Assert.Contains("Cash in: 40.00", text);
            Assert.Contains("Cash out: 15.00", text);
        }

        [Fact]
        public void CardPaymentSlip_PrintsTheSlipText()
        {
            // PrintedText throws when no printed page holds the text.
            CashDeskDatabase.PrintedText(() => new PersistentSlipPrint("SLIP 4711 APPROVED").Print(), "SLIP 4711 APPROVED");
        }

        [Fact]
        public void CashInOut_JournalShowsTheOperationsAndTotals_AndCashOutAboveTheDrawerIsRefused()
        {
            var retail = new PersistentRetail();
            // With no session open, the balance reads 0 and no error number is set.
            Assert.Equal(0m, retail.GetCashBalance());          // no session open: nothing in the drawer
            Assert.Equal(0, retail.ErrorNo);
            Assert.NotNull(retail.CashSessionOpen().Result);

            Assert.True(retail.AddCashOperations(1, 3, 100m));
            Assert.True(retail.AddCashOperations(1, 4, 30m));
            // 100 in minus 30 out leaves 70.00, so a cash out of 70.01 is refused with error 3050.
            // The journal's two rows below show that nothing was written.
            Assert.False(retail.AddCashOperations(1, 4, 70.01m)); // the drawer holds 70.00
            Assert.Equal(3050, retail.ErrorNo);

            // The period runs from midnight to 23:59:59 today.
            DateTime from = DateTime.Today, to = DateTime.Today.AddDays(1).AddSeconds(-1);
            var journal = new PersistentRetail();
            CashOperation[] operations;
            CashAmountDetails totals;
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // a day-first culture whose dates the database would read month first
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
                operations = journal.GetCashOperations(from, to);
                Assert.Equal(0, journal.ErrorNo);
                totals = journal.GetCashAmountDetails(from, to);
                Assert.Equal(0, journal.ErrorNo);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            // Type 3 is the cash in and type 4 the cash out; ordering by id keeps them in the
            // order they were added.
            Assert.Equal(new[] { "3:100.00", "4:30.00" }, operations.OrderBy(o => o.id).Select(o => o.type.id + ":" + o.value.ToString("0.00")).ToArray());
            Assert.Equal(100m, totals.income);
            Assert.Equal(30m, totals.outcome);
            // The current amount is income minus outcome: 100 − 30 = 70.
            Assert.Equal(70m, totals.current_amount);
        }

        [Fact]
        public void CashOut_PrintsItsCheque()
        {
            var sale = new DocSale { date = DateTime.Now, cashier = new User { id = CashDeskDatabase.User, name = db.Cashier } };

            // Type 4 selects the cash-out cheque, whose heading is the marker searched for.
            string text = CashDeskDatabase.PrintedText(() => new PersistentRetail().PrintCashInOutCheque("", 4, 30m, sale), "CASH OUT");

            Assert.Contains("Cashier: " + db.Cashier, text);
            Assert.Contains("Amount: 30.00", text);
        }

        [Fact]
        public void SalesReport_GivesThePeriodsRowsByPaymentTypeItemAndKind()
        {
            var retail = new PersistentRetail();
            string session = retail.CashSessionOpen().Result;
            db.AddClosedSale(session, false, 1, 120m, 20m, null, 1001L, 2m, 50m);
            db.AddClosedSale(session, false, 2, 62m, 0m, null, 1002L, 1m, 50m, 1001L, 1m, 12m);
            db.AddClosedSale(session, true, 1, 30m, 0m, null, 1001L, 1m, 30m);
            // This 500 sale is dated forty days back and must be left out. Otherwise it would add
            // to the cash row, to item 1002 and to the sale counter.
            db.AddClosedSale(session, false, 1, 500m, 0m, DateTime.Today.AddDays(-40), 1002L, 5m, 100m); // outside the period

            Report report = new PersistentRetail().Report(DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1));

            Assert.NotNull(report);
            // Cash is 100 from the first sale and 30 from the return. Card is 62 from the second
            // sale, 50 + 12.
            Assert.Equal(new[] { "Card:62.00:0.00", "Cash:100.00:30.00" },
                report.payments.OrderBy(p => p.payment_type_name).Select(p => p.payment_type_name + ":" + p.sale_amount.ToString("0.00") + ":" + p.return_amount.ToString("0.00")).ToArray());
            // Item 1001 sells 2 + 1 = 3 units for 100 + 12 = 112 and has one unit returned for 30.
            // Item 1002 sells one unit for 50.
            Assert.Equal(new[] { "1001:3.000:1.000:112.00:30.00", "1002:1.000:0.000:50.00:0.00" },
                report.sale_details.OrderBy(d => d.item_code).Select(d => d.item_code + ":" + d.sale_quantity.ToString("0.000") + ":" + d.return_quantity.ToString("0.000") + ":" + d.sale_amount.ToString("0.00") + ":" + d.return_amount.ToString("0.00")).ToArray());
            // Counters are split by is_return: two sales in the period and one return.
            Assert.Equal(2, report.counter.Single(c => !c.is_return).sale_counter);
            Assert.Equal(1, report.counter.Single(c => c.is_return).sale_counter);
        }
    }
}
