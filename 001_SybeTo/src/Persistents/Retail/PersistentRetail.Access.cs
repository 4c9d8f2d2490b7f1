using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace SybeTo.Persistents.Retail
{
    /// <summary>
    /// The data-access names the PersistentRetail partials were written against. Each comes down
    /// to the local Firebird database (PosDatabase.LocalDatabase) through DbGetLocal, DbExecLocal
    /// and DbExecLocalBulk of PersistentRetail.LocalDb, in one line each.
    /// </summary>
    public partial class PersistentRetail
    {
        private DataTable GetDataTable(string sql) => DbGetLocal(sql);
        private DataTable _ExecuteQueryTable(string sql) => DbGetLocal(sql);
        private DataTable querySql(string sql) => DbGetLocal(sql);
        private DataTable RdbSqlDataGetTable(string sql) => DbGetLocal(sql);
        private DataTable DataBaseConnectionSelect(string sql) => DbGetLocal(sql);
        private DataTable DBQuery(string sql) => DbGetLocal(sql);
        private DataTable ExecQuery(string sql) => DbGetLocal(sql);

        private bool ExecuteCommand(string sql) => DbExecLocal(sql);
        private bool ExecuteFbQueryWithoutReturn(string sql) => DbExecLocal(sql);
        private bool execSql(string sql) => DbExecLocal(sql);
        private bool SqlExecute(string sql) => DbExecLocal(sql);
        private bool DataBaseConnectionExecute(string sql) => DbExecLocal(sql);
        private bool ExecSQL(string sql) => DbExecLocal(sql);
        private bool SQLUpdate(string sql) => DbExecLocal(sql);

        /// <summary>
        /// Runs the statement in its own transaction and returns the number of rows it touched
        /// (0 on failure, with ErrorNo set).
        /// </summary>
        private int execSqlRetId(string sql) => DbExecLocalBulk(new List<string> { sql });
        private int ExecuteTransaction(List<string> sqls) => DbExecLocalBulk(sqls);
        private int SqlExecuteGroup(List<string> sqls) => DbExecLocalBulk(sqls);

        /// <summary>
        /// The query text is used as written.
        /// </summary>
        private string PrepareQuery(string sql) => sql;

        private void GlobalErrorClear() => ClearError();

        /// <summary>
        /// Every PersistentRetail call opens its own connection, so there is nothing to prepare
        /// beforehand.
        /// </summary>
        private void FBConnecting() { }
        private void CheckStorage() { }

        /// <summary>
        /// Appends one timestamped line to Errors\history.log beside the program (the folder the
        /// start creates); a failed write is ignored so the caller's work goes on.
        /// </summary>
        private void _SaveErrorToHistory(string message)
        {
            try
            {
                string folder = Path.Combine(Environment.CurrentDirectory, "Errors");
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, "history.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// The local database under the connection names of the cash-operation partial (.CashAndFastItems).
    /// </summary>
    class Persistent : PosDatabase.LocalDatabase
    {
        public int ErrorNo => GetErrorCode();
        public string ErrorDescription => GetErrorMessage();
        public bool Connect() => Open();
        public bool Disconnect() => Close();
        public void AddCommand(string sql) => SetSql(sql);
        public DataTable GetDataTable() => Select();
        public int ExecuteNonCommand() => ExecuteNonQuery();
        public long GetGeneratorID() => ExecuteReturningId();
    }

    /// <summary>
    /// The local database under the connection names of the sale-document partial (.SaleDocument); the
    /// transaction opens the connection.
    /// </summary>
    class PersistentFireBird : PosDatabase.LocalDatabase
    {
        public int ErrorNumber() => GetErrorCode();
        public string ErrorDescription() => GetErrorMessage();
        public new bool BeginTransaction() => Open() && base.BeginTransaction();
        // CreateSale finalizes (closes) after reading an open sale and goes on to insert: the command reopens.
        public bool SetSqlCommand() => IsConnected() || BeginTransaction();
        public void SetCMD(string sql) => SetSql(sql);
        public new int ExecuteNonQuery() => base.ExecuteNonQuery();
        public DataTable GetDataTable() => Select();
        public bool CommitTransaction() => Commit();
        public bool RollBackTransaction() => Rollback();
        public bool FinalizeSql() => Close();
        public long GetGenerator() { SetSql("SELECT NEXT VALUE FOR gen_doc_sales_code FROM rdb$database"); DataTable t = Select(); return t != null && t.Rows.Count == 1 ? Convert.ToInt64(t.Rows[0][0]) : -1; }
    }

    /// <summary>
    /// The local database under the connection names of the payment and storno partial (.PaymentAndStorno).
    /// </summary>
    class Prms : PosDatabase.LocalDatabase
    {
        public int ErrorNo() => GetErrorCode();
        public string ErrorDescription() => GetErrorMessage();
        public bool Begin() => Open();
        public bool End() => Close();
        public void openSql(string sql) => SetSql(sql);
        public DataTable GetDataTable() => Select();
        public int ExecSql() => ExecuteNonQuery();
        public bool BeginTrans() => BeginTransaction();
        public bool RollBack() => Rollback();
    }

    /// <summary>
    /// The local database under the connection names of the sale-status partial (.SaleStatus).
    /// </summary>
    class TransactionSession : PosDatabase.LocalDatabase
    {
        public int getErrorNo() => GetErrorCode();
        public string getErrorDescription() => GetErrorMessage();
        public bool connect() => Open();
        public bool close() => Close();
        public bool startTransaction() => BeginTransaction();
        public bool endTransaction() => Commit();
        public bool rollBackTransaction() => Rollback();
        public void setTransactionSqlCommand(string sql) => SetSql(sql);
        public int execTransactionSql() => ExecuteNonQuery();
        public DataTable getTransactionSqlData() => Select();
    }

    /// <summary>
    /// The local database under the connection names of the stock-operation partial.
    /// </summary>
    class _daSQL : PosDatabase.LocalDatabase
    {
        public int getLastErrorNo() => GetErrorCode();
        public string getLastErrorDescription() => GetErrorMessage();
        public bool Connect() => Open();
        public bool Disconnect() => Close();
        public bool beginTransaction() => BeginTransaction();
        public bool commitTransaction() => Commit();
        public bool RollbackTransaction() => Rollback();
        public void SetSQL(string sql) => SetSql(sql);
        public int ExecSQL_NoQuery() => ExecuteNonQuery();
        public DataTable getDataTable() => Select();
    }

    /// <summary>
    /// The connection names of the Oracle partial (.Session). Its PL/SQL stays as given and runs
    /// against the same local connection, where it cannot succeed on Firebird.
    /// </summary>
    class OracleConn : PosDatabase.LocalDatabase
    {
        public int Error_No => GetErrorCode();
        public string Error_Desc => GetErrorMessage();
        public string Sql { get => GetSql(); set => SetSql(value); }
        public bool Open_Conn() => Open();
        public bool Close_Conn() => Close();
        public bool Begin_Trans() => BeginTransaction();
        public bool Commit_Trans() => Commit();
        public bool RollBack_Trans() => Rollback();
        public int DoCommand() => ExecuteNonQuery();
        public DataTable GetDataTable() => Select();
    }
}
