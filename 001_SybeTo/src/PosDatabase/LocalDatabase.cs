/*
 * Manages one Firebird connection for the local database, keeping the current transaction, the
 * last command and the SQL text in fields. A caller sets the SQL text with SetSql, calls Open and
 * BeginTransaction, then Execute, ExecuteNonQuery, ExecuteReturningId or Select, and ends with
 * Commit or Rollback and Close. Each method reports failure through its return value and records a
 * numeric code, sometimes with a message, that GetErrorCode and GetErrorMessage read back.
 * Connection settings are read from SybeTo.Global.Settings when the object is constructed, so
 * those settings must be loaded before that.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace PosDatabase
{
    class LocalDatabase
    {
        /// <summary>
        /// Codes set here: 1000 for missing settings, no connection or a failed Open; 1001 for no
        /// transaction or a failed BeginTransaction; 1002 for Commit; 1003 for Rollback; 1004 for
        /// empty or whitespace SQL; 1005 for the execute methods; 1006 for Select, or 1008 for one
        /// specific Select error; 1007 for Close; 0 after ResetError.
        /// </summary>
        int errorCode;
        public int GetErrorCode()
        {
            return (this.errorCode);
        }

        void SetErrorCode(int d)
        {
            this.errorCode = d;
        }

        string errorMessage;
        public string GetErrorMessage()
        {
            return (this.errorMessage);
        }

        void SetErrorMessage(string d)
        {
            this.errorMessage = d;
        }

        /// <summary>
        /// Only Execute and ExecuteNonQuery call this, so other methods can succeed while
        /// GetErrorCode still returns the code from an earlier failure.
        /// </summary>
        void ResetError()
        {
            this.SetErrorCode(0);
            this.SetErrorMessage("");
        }

        /// <summary>
        /// Kept between calls, so the same statement runs again until SetSql replaces it.
        /// </summary>
        string sql;
        public string GetSql()
        {
            return (this.sql);
        }

        public void SetSql(string d)
        {
            sql = d;
        }

        /// <summary>
        /// Returns false with code 1000 when Setting.connection is null. The constructor ignores
        /// that result, so Open then works from a builder that has no user, host or database.
        /// </summary>
        bool BuildConnectionString()
        {
            this.connectionStringBuilder = new FbConnectionStringBuilder();

            // The hidden charset name is not in the repository: where the heap answers with its
            // "#" token, the client's default charset stays (as 002 connects with NONE).
            string charset = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1502567410 ^ -1502462328);
            if (!charset.StartsWith("#")) this.connectionStringBuilder.Charset = charset;
            this.connectionStringBuilder.ServerType = FbServerType.Default;
            // With pooling on, the driver keeps between 1 and 10000 connections for this
            // connection string.
            this.connectionStringBuilder.Pooling = true;
            this.connectionStringBuilder.Dialect = 3;
            this.connectionStringBuilder.PacketSize = 4096; // 4K
            this.connectionStringBuilder.MinPoolSize = 1;
            this.connectionStringBuilder.MaxPoolSize = 10000;
            // Seconds allowed for Open to reach the server.
            this.connectionStringBuilder.ConnectionTimeout = 5;

            // Rows requested per fetch; this large value lets most Select results arrive in a
            // single batch.
            this.connectionStringBuilder.FetchSize = 1000000;
            this.connectionStringBuilder.Compression = true;

            if (SybeTo.Global.Settings.Setting.connection != null)
            {
                this.connectionStringBuilder.UserID = SybeTo.Global.Settings.Setting.connection.local_db.user_id;
                this.connectionStringBuilder.Password = SybeTo.Global.Settings.Setting.connection.local_db.password;
                this.connectionStringBuilder.DataSource = SybeTo.Global.Settings.Setting.connection.local_db.data_source;
                this.connectionStringBuilder.Port = SybeTo.Global.Settings.Setting.connection.local_db.port;
                this.connectionStringBuilder.Database = SybeTo.Global.Settings.Setting.connection.local_db.database;

                // The setting named connection_timeout is used as the pooled connection lifetime,
                // not as the open timeout set above.
                this.connectionStringBuilder.ConnectionLifeTime = SybeTo.Global.Settings.Setting.connection.local_db.connection_timeout;
            }
            else
            {
                this.SetErrorCode(1000);
                this.SetErrorMessage(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1463533832 ^ 1463376794));
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// No connection is opened here; Open must be called before any query method.
        /// </summary>
        public LocalDatabase()
        {
            KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.WI0jMlGbcXy();
            BuildConnectionString();
        }

        /// <summary>
        /// Checks only that the field is set, not the server state. Open and Close set it to null
        /// on failure or after closing. A false result records code 1000 but no message.
        /// </summary>
        public bool IsConnected()
        {
            if (connection == null)
            {
                this.SetErrorCode(1000);
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// The connection is checked first, so a missing connection reports 1000 rather than 1001.
        /// Commit and Rollback leave the field set, so this still returns true after them.
        /// </summary>
        public bool HasTransaction()
        {
            if (this.IsConnected() == false)
            {
                return (false);
            }
            if (this.transaction == null)
            {
                this.SetErrorCode(1001);
                return (false);
            }
            return (true);
        }

        public bool HasSql()
        {
            if (string.IsNullOrWhiteSpace(this.GetSql()))
            {
                this.SetErrorCode(1004);
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Starts a TCP connect to host d on port e and waits at most 500 ms for it to complete;
        /// any exception gives false, and the using block closes the socket in either case.
        /// </summary>
        bool IsPortOpen(string d, int e)
        {
            int num = 500; // 500 ms
            bool flag = false;

            try
            {
                using (System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp))
                {
                    IAsyncResult result = socket.BeginConnect(d, e, null, null);
                    flag = result.AsyncWaitHandle.WaitOne(num, true);
                    socket.Close();
                }
                return (flag);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Each call creates a new FbConnection. On failure the field is set back to null, so
        /// IsConnected stays false, and the exception text becomes the message.
        /// </summary>
        public bool Open()
        {
            this.connection = new FbConnection(this.connectionStringBuilder.ConnectionString);

            try
            {
                this.connection.Open();
                return (true);
            }
            catch (Exception e)
            {
                this.SetErrorCode(1000);
                this.SetErrorMessage(e.Message);
                this.connection = null;
                return (false);
            }
        }

        /// <summary>
        /// Returns false without a code when nothing was open, or with 1007 when closing throws;
        /// either way the field ends up null.
        /// </summary>
        public bool Close()
        {
            try
            {
                if (connection != null)
                {
                    this.connection.Close();
                    this.connection = null;
                    return (true);
                }
                return (false);
            }
            catch (Exception e)
            {
                this.SetErrorCode(1007);
                this.SetErrorMessage(e.Message);
                this.connection = null;
                return (false);
            }
        }

        /// <summary>
        /// Replaces any earlier transaction in the field with a new ReadCommitted one.
        /// </summary>
        public bool BeginTransaction()
        {
            if (this.IsConnected() == false)
            {
                return (false);
            }

            try
            {
                this.transaction = connection.BeginTransaction(IsolationLevel.ReadCommitted);
                return (true);
            }
            catch (Exception e)
            {
                this.SetErrorCode(1001);
                this.SetErrorMessage(e.Message);
                return (false);
            }
        }
        /// <summary>
        /// Sets code 1002 on failure but no message, so GetErrorMessage keeps any earlier text.
        /// Rollback below works the same way with 1003.
        /// </summary>
        public bool Commit()
        {
            if (this.HasTransaction() == false)
            {
                return (false);
            }
            try
            {
                this.transaction.Commit();
                return (true);
            }
            catch (Exception)
            {
                this.SetErrorCode(1002);
                return (false);
            }
        }

        public bool Rollback()
        {
            if (this.HasTransaction() == false)
            {
                return (false);
            }
            try
            {
                this.transaction.Rollback();
                return (true);
            }
            catch (Exception)
            {
                this.SetErrorCode(1003);
                return (false);
            }
        }

        /// <summary>
        /// Returns true only when at least one row is affected. For example, an UPDATE that matches
        /// no rows returns false while the code stays 0, whereas a server error returns false with
        /// 1005.
        /// </summary>
        public bool Execute()
        {
            this.ResetError();

            if (this.HasTransaction() == false)
            {
                return (false);
            }
            if (this.HasSql() == false)
            {
                return (false);
            }

            // A fresh command is built for each call and bound to the current connection and
            // transaction.
            this.command = new FbCommand();
            this.command.Connection = this.connection;
            this.command.Transaction = this.transaction;
            this.command.CommandText = this.GetSql();

            try
            {
                return (this.command.ExecuteNonQuery() > 0);
            }
            catch (FbException e)
            {
                this.command = null;
                this.SetErrorCode(1005);
                // The looked-up text is used as a format template and filled with the Firebird
                // error code and message.
                this.SetErrorMessage(string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-878634340 ^ -878477200), e.ErrorCode, e.Message));
                return (false);
            }
        }

        /// <summary>
        /// Null whenever no Open has succeeded or after Close.
        /// </summary>
        FbConnection connection;
        FbTransaction transaction;
        FbCommand command;
        FbConnectionStringBuilder connectionStringBuilder;

        /// <summary>
        /// Returns the affected row count. A 0 can mean no rows, a missing transaction or SQL
        /// (1000, 1001 or 1004) or a server error (1005), so only GetErrorCode tells these apart.
        /// </summary>
        public int ExecuteNonQuery()
        {
            this.ResetError();

            if (this.HasTransaction() == false)
            {
                return (0);
            }
            if (this.HasSql() == false)
            {
                return (0);
            }

            this.command = new FbCommand();
            this.command.Connection = this.connection;
            this.command.Transaction = this.transaction;
            this.command.CommandText = this.GetSql();

            try
            {
                return (this.command.ExecuteNonQuery());
            }
            catch (FbException e)
            {
                this.command = null;
                this.SetErrorCode(1005);
                this.SetErrorMessage(string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-871550948 ^ -871388432), e.ErrorCode, e.Message));
                return (0);
            }
        }

        /// <summary>
        /// Adds one BigInt output parameter and returns the scalar result as a long. It returns -1
        /// for a missing transaction, empty SQL or a Firebird error, and unlike Execute it does not
        /// clear the previous error first.
        /// </summary>
        public long ExecuteReturningId()
        {
            if (this.HasTransaction() == false)
            {
                return (-1);
            }
            if (this.HasSql() == false)
            {
                return (-1);
            }

            this.command = new FbCommand();
            this.command.Connection = this.connection;
            this.command.Transaction = this.transaction;
            this.command.CommandText = this.GetSql();
            this.command.Parameters.Add(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1260037456 - -309276540) ^ -950660820), FbDbType.BigInt).Direction = ParameterDirection.Output;

            try
            {
                return ((long)this.command.ExecuteScalar());
            }
            catch (FbException e)
            {
                this.command = null;
                this.SetErrorCode(1005);
                this.SetErrorMessage(string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-847822244 ^ 1402007060 ^ -1629145436), e.ErrorCode, e.Message));
                return (-1);
            }
        }

        /// <summary>
        /// No transaction is required. When one exists the query runs inside it, so it sees that
        /// transaction's uncommitted changes. Returns null on failure.
        /// </summary>
        public DataTable Select()
        {
            if (this.IsConnected() == false)
            {
                return (null);
            }
            if (this.HasSql() == false)
            {
                return (null);
            }

            try
            {
                using (DataTable dataTable = new DataTable())
                {
                    using (FbCommand fbCommand = new FbCommand(this.GetSql(), this.connection))
                    {
                        if (this.transaction != null)
                        {
                            fbCommand.Transaction = this.transaction;
                        }
                        using (FbDataAdapter fbDataAdapter = new FbDataAdapter(fbCommand))
                        {
                            fbDataAdapter.Fill(dataTable);
                        }
                    }
                    return (dataTable);
                }
            }
            catch (FbException e)
            {
                this.SetErrorCode(1006);
                this.SetErrorMessage(string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-1932979302)) ^ 1932818058), e.ErrorCode, e.Message));
                // Only this combination of SQLSTATE, error code 335544569 and the message text is
                // raised from 1006 to 1008.
                if (e.SQLSTATE == KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-56820962 ^ -56729588) && e.ErrorCode == 335544569)
                {
                    // Splitting on both '\n' and '\r' leaves an empty piece between the characters
                    // of a "\r\n" pair. For example, "a\r\nb" gives "a", "", "b", so index 2 is
                    // "b".
                    if (e.Message.Split(new Char[] { '\n', '\r' })[2] == KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1277299663 + -877014821) ^ 2140495404))
                    {
                        this.SetErrorCode(1008);
                    }
                }
                this.command = null;
                return (null);
            }
        }

        /// <summary>
        /// Exceptions are swallowed because an exception thrown from a finalizer would end the
        /// process.
        /// </summary>
        ~LocalDatabase()
        {
            try
            {
                if (this.connection != null)
                {
                    Close();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
