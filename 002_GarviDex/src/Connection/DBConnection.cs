/*
 * Wraps one Firebird connection, an optional transaction and a SQL text, and reports failures
 * through ErrorNo and ErrorDescription instead of exceptions. For Execute, ExecuteWithParameters
 * or ExecuteInt, a caller opens the connection, starts a transaction, sets SQL and runs it, then
 * commits or rolls back and closes. Select and ExecuteScript need only an open connection. Each
 * operation returns false, 0 or null on failure, and here the error fields are written only on
 * failure, so the return value must be checked first. Backup prunes older files, then streams a
 * backup file to the backup folder, and the finalizer closes a connection left open.
 */
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using FirebirdSql.Data.Services;
using Newtonsoft.Json.Linq;
using GarviDex.Global;
using GarviDex.Global.Settings;
using GarviDex.Models;
using GarviDex.Models.SYS;
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace GarviDex.Connection
{
    partial class DBConnection
    {
        private int _er_no;
        public int ErrorNo { get => _er_no; private set => _er_no = value; }

        private string _er_desc;
        public string ErrorDescription { get => _er_desc; private set => _er_desc = value; }

        private string _sql;
        /// <summary>
        /// The statement text used by every execute and select method; it must not be blank, as
        /// IsSQLNotNull checks.
        /// </summary>
        public string SQL { get => _sql; set => _sql = value; }

        /// <summary>
        /// IsConnOpened treats null as "not open" and does not look at the connection's State.
        /// </summary>
        private FbConnection Connection_;
        /// <summary>
        /// Set by StartTransact and set back to null only by a successful commit or rollback; the
        /// non-query methods require it.
        /// </summary>
        private FbTransaction Transaction_;
        private FbCommand Command_;

        /// <summary>
        /// Built once by Initialize and reused by every OpenConnection call and by Backup.
        /// </summary>
        private FbConnectionStringBuilder connectionString;

        public DBConnection()
        {
            Initialize();
        }

        /// <summary>
        /// True when the settings have no local database section; OpenConnection then fails without
        /// trying to connect.
        /// </summary>
        private bool not_intialized;

        private void Initialize()
        {
            // These driver options are fixed; with pooling on, closing a connection returns it to
            // the pool rather than ending the physical link.
            connectionString = new FbConnectionStringBuilder
            {
                Charset = "NONE",
                ServerType = FbServerType.Default,
                Pooling = true,
                Dialect = 3,
                PacketSize = 16384,
                MinPoolSize = 1,
                MaxPoolSize = 1000,
                ConnectionTimeout = 5,
                FetchSize = 1000000,
                Compression = true
            };

            // The ?. operator yields null when GetConnection returns null, which takes the same
            // path as a missing local_db section.
            LocalDbConnectionSettingModel _db_setting = Setting.GetConnection()?.local_db;
            if (_db_setting != null)
            {
                connectionString.DataSource = _db_setting.data_source;
                connectionString.Port = _db_setting.port;
                connectionString.Database = _db_setting.database;
                connectionString.UserID = _db_setting.user_id;
                connectionString.Password = _db_setting.password;
                connectionString.ConnectionLifeTime = _db_setting.connection_timeout;
                not_intialized = false;
            }
            else
                not_intialized = true;
        }

        /// <summary>
        /// Reports 1000 when no connection object exists; the error text is built from Error's
        /// string form.
        /// </summary>
        public bool IsConnOpened()
        {
            if (Connection_ == null)
            {
                ErrorNo = 1000;
                ErrorDescription = new Error(ErrorNo, "").ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The connection is checked first, so a missing connection reports 1000 before a missing
        /// transaction can report 1001.
        /// </summary>
        public bool IsConnOpenedAndTransacted()
        {
            if (!IsConnOpened())
                return false;

            if (Transaction_ == null)
            {
                ErrorNo = 1001;
                ErrorDescription = new Error(ErrorNo, "").ToString();
                return false;
            }
            return true;
        }

        public bool IsSQLNotNull()
        {
            if (string.IsNullOrWhiteSpace(SQL))
            {
                ErrorNo = 1004;
                ErrorDescription = new Error(ErrorNo, "").ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// A missing settings section and a failed Open both report 1000 and leave Connection_
        /// null, so later calls fail the open check.
        /// </summary>
        public bool OpenConnection(int i)
        {
            if (not_intialized)
            {
                ErrorNo = 1000;
                ErrorDescription = $"Отсутствуют настройки локальной базы данных";
                Connection_ = null;
                return false;
            }

            Connection_ = new FbConnection(connectionString.ConnectionString);

            try
            {
                Connection_.Open();
                return true;
            }
            catch (Exception e)
            {
                ErrorNo = 1000;
                ErrorDescription = e.Message;
                Connection_ = null;
                return false;
            }
        }

        /// <summary>
        /// Connection_ is set to null whether Close succeeds or throws. Calling this with no
        /// connection lands in the catch and reports 1007.
        /// </summary>
        public bool CloseConnection(int i = 0)
        {
            try
            {
                Connection_.Close();
                Connection_ = null;
                return true;
            }
            catch (Exception e)
            {
                ErrorNo = 1007;
                ErrorDescription = e.Message;
                Connection_ = null;
                return false;
            }
        }

        public bool StartTransact()
        {
            if (!IsConnOpened())
                return false;

            try
            {
                // The transaction is kept in Transaction_ until commit or rollback clears it.
                Transaction_ = Connection_.BeginTransaction();
                return true;
            }
            catch (Exception e)
            {
                // Uses 1001, the same code IsConnOpenedAndTransacted reports for a missing
                // transaction.
                ErrorNo = 1001;
                ErrorDescription = e.Message;
                return false;
            }
        }

        public bool CommitTransact()
        {
            if (!IsConnOpenedAndTransacted())
                return false;

            try
            {
                // Transaction_ is cleared only after a successful commit, so after a failed commit
                // the same transaction can still be rolled back.
                Transaction_.Commit();
                Transaction_ = null;
                return true;
            }
            catch (Exception e)
            {
                ErrorNo = 1002;
                ErrorDescription = e.Message;
                return false;
            }
        }

        public bool RollBackTransact()
        {
            if (!IsConnOpenedAndTransacted())
                return false;

            try
            {
                // As with commit, Transaction_ stays set if Rollback throws.
                Transaction_.Rollback();
                Transaction_ = null;
                return true;
            }
            catch (Exception e)
            {
                ErrorNo = 1003;
                ErrorDescription = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Follows the same path as Execute but attaches one parameter to the command before
        /// running it.
        /// </summary>
        public bool ExecuteWithParameters(FbParameter _fb_parameter)
        {
            if (!IsConnOpenedAndTransacted())
                return false;

            if (!IsSQLNotNull())
                return false;

            Command_ = new FbCommand
            {
                Connection = Connection_,
                Transaction = Transaction_,
                CommandText = SQL,
            };

            Command_.Parameters.Add(_fb_parameter);
            try
            {
                // Only an FbException becomes error 1005; any other exception from ExecuteNonQuery
                // reaches the caller.
                Command_.ExecuteNonQuery();
                return true;
            }
            catch (FbException e)
            {
                Command_ = null;
                ErrorNo = 1005;
                ErrorDescription = $"{e.ErrorCode}: {e.Message}";
                return false;
            }
        }

        public bool Execute()
        {
            if (!IsConnOpenedAndTransacted())
                return false;

            if (!IsSQLNotNull())
                return false;

            Command_ = new FbCommand
            {
                Connection = Connection_,
                Transaction = Transaction_,
                CommandText = SQL,
            };

            try
            {
                Command_.ExecuteNonQuery();
                return true;
            }
            catch (FbException e)
            {
                Command_ = null;
                ErrorNo = 1005;
                ErrorDescription = $"{e.ErrorCode}: {e.Message}";
                return false;
            }
        }

        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery. Every failure also returns 0, so 0
        /// alone does not show whether an error occurred.
        /// </summary>
        public int ExecuteInt()
        {
            if (!IsConnOpenedAndTransacted())
                return 0;

            if (!IsSQLNotNull())
                return 0;

            Command_ = new FbCommand
            {
                Connection = Connection_,
                Transaction = Transaction_,
                CommandText = SQL,
            };
            
            try
            {
                return Command_.ExecuteNonQuery();
            }
            catch (FbException e)
            {
                Command_ = null;
                ErrorNo = 1005;
                ErrorDescription = $"{e.ErrorCode}: {e.Message}";
                return 0;
            }
        }

        /// <summary>
        /// Runs a multi-statement script and needs only an open connection, not Transaction_.
        /// </summary>
        public bool ExecuteScript()
        {
            if (!IsConnOpened())
                return false;

            if (!IsSQLNotNull())
                return false;

            try
            {
                var script = new FbScript(SQL);
                // Parse script
                script.Parse();

                // Execute script
                var fbBatch = new FbBatchExecution(Connection_);
                fbBatch.AppendSqlStatements(script);
                // The true argument asks the batch to auto-commit, so the script's changes are
                // committed without CommitTransact.
                fbBatch.Execute(true);

                return true;
            }
            catch (FbException e)
            {
                // Both catches report 1009; the FbException branch adds the server error code to
                // the text.
                Command_ = null;
                ErrorNo = 1009;
                ErrorDescription = $"{e.ErrorCode}: {e.Message}";
                return false;
            }
            catch (Exception e)
            {
                Command_ = null;
                ErrorNo = 1009;
                ErrorDescription = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Fills a DataTable from SQL inside Transaction_ when one is active, so that transaction's
        /// uncommitted changes are visible. Returns null on any failure.
        /// </summary>
        public DataTable Select()
        {
            if (!IsConnOpened())
                return null;

            if (!IsSQLNotNull())
                return null;

            Command_ = new FbCommand
            {
                CommandText = SQL,
                Connection = Connection_
            };

            try
            {
                using (DataTable dtbl = new DataTable())
                {
                    using (FbCommand fbc = new FbCommand(SQL, Connection_))
                    {
                        if (Transaction_ != null)
                            fbc.Transaction = Transaction_;

                        using (FbDataAdapter fda = new FbDataAdapter(fbc))
                        {
                            fda.Fill(dtbl);
                        }
                    }

                    return dtbl;
                }
            }
            catch (FbException e)
            {
                ErrorNo = 1006;
                ErrorDescription = $"{e.ErrorCode}: {e.Message}";
                // For this SQLSTATE and error code, the message is split into lines. Splitting on
                // both '\n' and '\r' turns "a\r\nb" into "a", "", "b", so with CRLF line ends
                // index 2 is the second text line. If that line is "Dynamic SQL Error", ErrorNo
                // becomes 1008 instead of 1006.
                if (e.SQLSTATE == "42S02" && e.ErrorCode == 335544569)
                {
                    var errors_coll = e.Errors;
                    var parsed_message = e.Message.Split(new[] { '\n', '\r' });
                    if (parsed_message[2] == "Dynamic SQL Error")
                        ErrorNo = 1008;
                }
                Command_ = null;
                return null;
            }
            catch (Exception e)
            {
                ErrorNo = 1006;
                ErrorDescription = e.Message ?? "";
                Command_ = null;
                return null;
            }
        }

        /// <summary>
        /// Keeps the four files with the greatest names in the configured backup folder and deletes
        /// the rest. Names start with the database name and then the date, so for one database this
        /// keeps its four newest. With six files sorted in descending order, indexes 0 to 3 stay
        /// and 4 and 5 are deleted. Files that fail to delete are skipped silently, and a missing
        /// folder means nothing is done.
        /// </summary>
        private void ClearBackup()
        {
            string path = Setting.GetConnection().db_backup.path;
            if (!Directory.Exists(path))
                return;

            DirectoryInfo di = new DirectoryInfo(path);
            FileInfo[] rgFiles = di.GetFiles().OrderByDescending(p => p.Name).ToArray();
            int i = 0;
            int c = 4;
            foreach (FileInfo file in rgFiles)
            {
                if (i >= c)
                {
                    try
                    {
                        System.IO.File.Delete(file.FullName);
                    }
                    catch (Exception)
                    {}
                }
                i++;
            }
        }

        public bool Backup()
        {
            // Pruning runs before the new file is written, so a folder that ClearBackup pruned
            // holds up to five backups afterwards.
            ClearBackup();

            try
            {
                string path = Setting.GetConnection().db_backup.path;

                if (!Directory.Exists(path))
                {
                    // Falls back to the default path of a new DbBackupSettingModel and creates
                    // that folder. ClearBackup looks only at the configured path, so this folder
                    // is not pruned.
                    path = new DbBackupSettingModel().path;

                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);

                    // Checks again after CreateDirectory and reports through the main form instead
                    // of throwing.
                    if (!Directory.Exists(path))
                    {
                        Program.MainForm.AddMessage("Ошибка создания папки: " + path);
                        return false;
                    }
                }

                string filename_without_ext = Path.GetFileNameWithoutExtension(Setting.GetConnection().local_db.database);
                // The name holds the date and time without ':' or '/', so it is a valid file name
                // and names sort by time.
                string now__ = $"{DateTime.Today:yyyy-MM-dd} [{DateTime.Now:yyyy-MM-dd HH.mm.ss}]";

                // The file stream is the backup target; the using block closes the file even if
                // Execute throws.
                using (FileStream fbks = File.Create($@"{path}\[{filename_without_ext}] {now__}.fbk"))
                {
                    // The backup uses the same connection string as queries, so it reads the
                    // configured database.
                    FbStreamingBackup fbb = new FbStreamingBackup
                    {
                        ConnectionString = connectionString.ConnectionString,
                        OutputStream = fbks,
                    };

                    fbb.InfoMessage += Backup_InfoMessage;
                    fbb.ServiceOutput += Backup_ServiceOutput;

                    // Runs the backup service synchronously. Any failure goes to the catch, which
                    // reports through Program.MainForm and returns false.
                    fbb.Execute();

                    return true;
                }
            }
            catch (Exception e)
            {
                Program.MainForm.AddMessage("Ошибка создания бэкапа: " + e.Message);
                return false;
            }
        }

        private void Backup_ServiceOutput(object sender, ServiceOutputEventArgs e)
        {
            var _mess = e.Message;
            return;
        }

        private void Backup_InfoMessage(object sender, FbInfoMessageEventArgs e)
        {
            var _mess = e.Message;
            var _err = e.Errors;
            return;
        }

        /// <summary>
        /// Closes a connection still open when the object is collected. Errors are swallowed
        /// because an exception escaping a finalizer would end the process.
        /// </summary>
        ~DBConnection()
        {
            try
            {
                if (Connection_ != null && Connection_.State != ConnectionState.Closed)
                    CloseConnection();
            }
            catch (Exception)
            {}
        }

    }
}
