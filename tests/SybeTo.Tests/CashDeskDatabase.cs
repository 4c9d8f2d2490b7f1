using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using FirebirdSql.Data.FirebirdClient;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Retail;
using SybeTo.Models.SYS;
using Xunit;

namespace SybeTo.Tests
{
    /// <summary>
    /// A private store database for the cash desk tests (sessions, cash in/out, X report, sales
    /// report), made with db/create.sh --with-store-data and dropped at the end. The till is POS
    /// reference 1, the user is store.sql's admin (id 1), renamed to a name of this run so the
    /// printed cheques can be told apart in the PDF folder. Printing goes to the CUPS printer
    /// "PDF" with the cheque templates shipped in 001_SybeTo/pos_cheques.
    /// </summary>
    public sealed class CashDeskDatabase : IDisposable
    {
        public const string Collection = "001 cash desk database";
        public const long Till = 1, User = 1;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "sybeto-cashdesk-" + Guid.NewGuid().ToString("N"));
        public readonly string Cashier = "Cashier " + Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly string DbConnection;
        readonly string db;
        static readonly string DbPassword = Environment.GetEnvironmentVariable("FB_PASSWORD") ?? "masterkey"; // as db/create.sh

        public CashDeskDatabase()
        {
            Directory.CreateDirectory(Folder);
            Run("chmod", "777 \"" + Folder + "\""); // the Firebird server writes the database file here
            db = Path.Combine(Folder, "store.fdb");
            Run("bash", $"\"{Path.Combine(RepoRoot(), "db", "create.sh")}\" --with-store-data \"{db}\"");
            DbConnection = "DataSource=localhost;Port=3050;Database=" + db + ";User=SYSDBA;Password=" + DbPassword;
            Exec("UPDATE user_info SET name = @p0 WHERE id = @p1", Cashier, User);
            Use();
        }

        /// <summary>
        /// Sets the till's holders as the start and login set them: the connection, the till and
        /// the logged-in user, the printer and the cheque templates.
        /// </summary>
        public void Use()
        {
            Setting.connection = new ConnectionSettingModel
            {
                local_db = new LocalDbConnectionSettingModel { data_source = "localhost", port = 3050, database = db, user_id = "SYSDBA", password = DbPassword }
            };
            Branch.SetPOSRef(Till);
            Branch.SetUserId(User);
            Branch.SetFullName(Cashier);
            string templates = Path.Combine(RepoRoot(), "001_SybeTo", "pos_cheques");
            Setting.device_management = new DeviceManagementModel
            {
                IsPrinterActive = true,
                PrinterName = "PDF",
                SaleChequePath = Path.Combine(templates, "sale_cheque.txt"),
                CashInOutChequePath = Path.Combine(templates, "cash_inout_cheque.txt"),
                OpenSessionReportChequePath = Path.Combine(templates, "open_session_report_cheque.txt"),
                CloseSessionReportChequePath = Path.Combine(templates, "close_session_report_cheque.txt")
            };
            if (Setting.cash_settings == null) Setting.cash_settings = new CashSettingModel();
        }

        /// <summary>
        /// Empties the till's sessions, sales and cash operations, so each test starts with no
        /// session open.
        /// </summary>
        public void Reset()
        {
            Use();
            foreach (string table in new[] { "doc_payment", "stock_operations", "doc_sales", "cash_operations", "cash_sessions" })
                Exec("DELETE FROM " + table);
        }

        /// <summary>
        /// A closed sale of the session (or a return), written as the sale screen leaves it: the
        /// document, its lines (item id, quantity, price) and one payment.
        /// </summary>
        public string AddClosedSale(string session, bool isReturn, long paymentType, decimal paid, decimal change, DateTime? date = null, params object[] lines)
        {
            string uuid = Guid.NewGuid().ToString();
            decimal total = 0;
            for (int i = 0; i < lines.Length; i += 3) total += Convert.ToDecimal(lines[i + 1]) * Convert.ToDecimal(lines[i + 2]);
            Exec("INSERT INTO doc_sales (uuid, cash_session_uuid, sale_status, user_id, \"DATE\", is_return, total_amount) VALUES (@p0, @p1, 3, @p2, @p3, @p4, @p5)",
                uuid, session, User, date ?? DateTime.Now, isReturn ? 1 : 0, total);
            for (int i = 0; i < lines.Length; i += 3)
                Exec("INSERT INTO stock_operations (uuid, document_uuid, item_id, quantity, price, price2) VALUES (@p0, @p1, @p2, @p3, @p4, @p4)",
                    Guid.NewGuid().ToString(), uuid, lines[i], lines[i + 1], lines[i + 2]);
            Exec("INSERT INTO doc_payment (uuid, document_uuid, value_type, \"VALUE\", has_change, change_amount) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                Guid.NewGuid().ToString(), uuid, paymentType, paid, change > 0 ? 1 : 0, change);
            return uuid;
        }

        public object Scalar(string sql, params object[] values)
        {
            using (var conn = new FbConnection(DbConnection))
            {
                conn.Open();
                using (var cmd = Command(conn, sql, values))
                    return cmd.ExecuteScalar();
            }
        }

        public void Exec(string sql, params object[] values)
        {
            using (var conn = new FbConnection(DbConnection))
            {
                conn.Open();
                using (var cmd = Command(conn, sql, values))
                    cmd.ExecuteNonQuery();
            }
        }

        static FbCommand Command(FbConnection conn, string sql, object[] values)
        {
            var cmd = new FbCommand(sql, conn);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// Runs a print and returns the text of the PDF it left in the CUPS PDF folder ($HOME/PDF,
        /// /etc/cups/cups-pdf.conf): the first new PDF whose text holds the marker.
        /// </summary>
        public static string PrintedText(Func<bool> print, string marker)
        {
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
            Directory.CreateDirectory(folder);
            var before = Directory.GetFiles(folder, "*.pdf").ToDictionary(f => f, f => File.GetLastWriteTimeUtc(f));
            Assert.True(print(), "the print was sent");
            var seen = new System.Collections.Generic.HashSet<string>();
            for (int i = 0; i < 120; i++)
            {
                Thread.Sleep(500);
                foreach (string pdf in Directory.GetFiles(folder, "*.pdf"))
                {
                    DateTime old;
                    if (before.TryGetValue(pdf, out old) && old == File.GetLastWriteTimeUtc(pdf)) continue;
                    string text = PdfText(pdf);
                    if (text != null && text.Contains(marker)) return text;
                }
            }
            throw new TimeoutException("no PDF with '" + marker + "' appeared in " + folder);
        }

        static string PdfText(string pdf)
        {
            try
            {
                using (var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
                {
                    string text = p.StandardOutput.ReadToEnd();
                    p.WaitForExit(10000);
                    return p.ExitCode == 0 ? text : null; // a PDF still being written does not parse yet
                }
            }
            catch (Exception) { return null; }
        }

        static string RepoRoot()
        {
            var dir = Path.GetDirectoryName(typeof(CashDeskDatabase).Assembly.Location); // the test run's base folder may be the test host's
            while (!File.Exists(Path.Combine(dir, "db", "create.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        static void Run(string file, string args)
        {
            using (var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(60000) || p.ExitCode != 0)
                    throw new InvalidOperationException(file + " " + args + " failed");
            }
        }

        public void Dispose()
        {
            try
            {
                FbConnection.ClearAllPools();
                FbConnection.DropDatabase(DbConnection);
            }
            catch (Exception) { }
            try { Directory.Delete(Folder, true); } catch (Exception) { }
        }
    }

    [CollectionDefinition(CashDeskDatabase.Collection)]
    public class CashDeskCollection : ICollectionFixture<CashDeskDatabase> { }
}
