/*
 * Checks that a cash session can be opened and closed against a test database that is reset before
 * each test, and that the opening cheque and the closing report print the right values. Opening
 * writes an open row whose start amount is the closing cash of the previous closed session.
 * Closing adds that start amount to the session's cash sales, takes away cash returns, and applies
 * the cash operations to get the closing cash. Sessions are opened and closed through
 * PersistentRetail instances, and the results are checked with direct SQL on cash_sessions.
 */
using System;
using SybeTo.Persistents.Retail;
using Xunit;

namespace SybeTo.Tests
{
    /// <summary>
    /// Opening and closing a cash session (frm_main btn_OpenSession / btn_CloseSession call
    /// CashSessionOpen / CashSessionClose, then print the opening cheque or the closing report).
    /// </summary>
    [Collection(CashDeskDatabase.Collection)]
    public class CashSessionTests
    {
        readonly CashDeskDatabase db;
        /// <summary>
        /// Runs before every fact, so each test starts with no sessions and seeds any earlier
        /// session it needs.
        /// </summary>
        public CashSessionTests(CashDeskDatabase db) { this.db = db; db.Reset(); }

        [Fact]
        public void OpenSession_WritesTheTillsRowWithTheCashLeft_AndRefusesASecondOpen()
        {
            // Seeds a closed session from a day earlier with start_amount 10 and close_amount 250.
            // The new session must start from the 250, not from the 10.
            db.Exec("INSERT INTO cash_sessions (uuid, code, operating_cash_id, start_date, start_user_id, start_amount, close_date, closed, close_user_id, close_amount) "
                + "VALUES ('earlier', '1', 1, DATEADD(-1 DAY TO CURRENT_TIMESTAMP), 1, 10, DATEADD(-1 DAY TO CURRENT_TIMESTAMP), 1, 1, 250)");
            var retail = new PersistentRetail();

            string uuid = retail.CashSessionOpen().Result;

            Assert.Equal(0, retail.ErrorNo);
            Assert.False(string.IsNullOrEmpty(uuid));
            // The start_date window proves the row was written by this open and not taken from the
            // seeded row. Till 1 and user 1 are the values the test expects the open to record.
            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM cash_sessions WHERE uuid = @p0 AND operating_cash_id = 1 AND start_user_id = 1 AND closed = 0 AND start_date > DATEADD(-1 MINUTE TO CURRENT_TIMESTAMP)", uuid)));
            Assert.Equal(250m, Convert.ToDecimal(db.Scalar("SELECT start_amount FROM cash_sessions WHERE uuid = @p0", uuid)));
            var current = retail.GetCurrentCashSession();
            Assert.Equal(uuid, current.uuid);
            // With one earlier row whose code is '1', the new session is expected to get code "2".
            Assert.Equal("2", current.code);

            // A new instance has no state of its own, so the refusal must come from the open row
            // already in the database. It gives a null result and ErrorNo 3001, and the count of
            // open rows stays at 1.
            var again = new PersistentRetail();
            Assert.Null(again.CashSessionOpen().Result);
            Assert.Equal(3001, again.ErrorNo);
            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM cash_sessions WHERE closed = 0")));
        }

        [Fact]
        public void CloseSession_WritesEndTimeUserAndClosingCash_AndRefusesWithNoSessionOpen()
        {
            var retail = new PersistentRetail();
            string uuid = retail.CashSessionOpen().Result;
            db.AddClosedSale(uuid, false, 1, 120m, 20m, null, 1001L, 2m, 50m);      // cash 100 net
            // A card sale, which must not change the cash in the drawer.
            db.AddClosedSale(uuid, false, 2, 50m, 0m, null, 1002L, 1m, 50m);        // card
            db.AddClosedSale(uuid, true, 1, 30m, 0m, null, 1001L, 1m, 30m);         // cash return
            // The expected close of 95 adds this 40 and takes away the 15 on the next line, so
            // operation type 3 brings cash in and type 4 takes it out.
            Assert.True(retail.AddCashOperations(1, 3, 40m));
            Assert.True(retail.AddCashOperations(1, 4, 15m));

            // A new instance closes the session, so the close finds the open session in the
            // database and not in the instance that opened it.
            string closed = new PersistentRetail().CashSessionClose().Result;

            Assert.Equal(uuid, closed);
            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM cash_sessions WHERE uuid = @p0 AND closed = 1 AND close_user_id = 1 AND close_date > DATEADD(-1 MINUTE TO CURRENT_TIMESTAMP)", uuid)));
            Assert.Equal(95m, Convert.ToDecimal(db.Scalar("SELECT close_amount FROM cash_sessions WHERE uuid = @p0", uuid))); // 0 + 100 - 30 + 40 - 15
            // After the close, the instance that opened the session no longer reports a current
            // session.
            Assert.Null(retail.GetCurrentCashSession());

            var again = new PersistentRetail();
            Assert.Null(again.CashSessionClose().Result);
            // Closing when no session is open returns null and ErrorNo 3002.
            Assert.Equal(3002, again.ErrorNo);
        }

        [Fact]
        public void CloseSession_PrintsTheClosingReportWithEndAndClosingCash()
        {
            var retail = new PersistentRetail();
            string uuid = retail.CashSessionOpen().Result;
            // A cash sale of 80 with 5 off. After a reset there is no earlier session, so the
            // session starts at 0 and the closing cash is expected to be 75.
            db.AddClosedSale(uuid, false, 1, 80m, 5m, null, 1002L, 1m, 75m);
            Assert.Equal(uuid, retail.CashSessionClose().Result);

            // as frm_main's btn_CloseSession prints after the close
            string text = CashDeskDatabase.PrintedText(() => retail.PrintSessionXReportCheque(uuid), "CASH SESSION REPORT");

            // The two \S+ tokens stand for the close date and time, followed by the fixture's
            // cashier name.
            Assert.Matches(@"Closed: \S+ \S+ " + db.Cashier, text);
            Assert.Contains("Sale Cash: 75.00", text);
            Assert.Contains("Closing cash: 75.00", text);
        }

        [Fact]
        public void OpenSession_PrintsTheOpeningChequeWithSessionAndCash()
        {
            // The earlier session has code '7', yet the test still expects "Session: 2". So the
            // new code is not the earlier code plus one.
            db.Exec("INSERT INTO cash_sessions (uuid, code, operating_cash_id, start_date, start_user_id, start_amount, close_date, closed, close_user_id, close_amount) "
                + "VALUES ('earlier', '7', 1, DATEADD(-1 DAY TO CURRENT_TIMESTAMP), 1, 0, DATEADD(-1 DAY TO CURRENT_TIMESTAMP), 1, 1, 123.45)");
            var retail = new PersistentRetail();
            Assert.NotNull(retail.CashSessionOpen().Result);

            string text = CashDeskDatabase.PrintedText(() => retail.PrintOpenSessionReportCheque(), "CASH SESSION OPENED");

            Assert.Contains("Session: 2", text);
            Assert.Contains("Cashier: " + db.Cashier, text);
            // 123.45 is the earlier session's close_amount, which becomes the new session's
            // opening cash.
            Assert.Contains("Opening cash: 123.45", text);
        }
    }
}
