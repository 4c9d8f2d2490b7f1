using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace GarviDex.Connection
{
    /// <summary>
    /// The data-access calls the sync partials (SynchronizationPersistent*.cs) were written
    /// against, on this connection: named parameters ("@name"), a DataSet filled by ExecuteAsync,
    /// whole-row writes and scalar reads. Like the rest of DBConnection, a failure is reported by
    /// the return value and ErrorNo/ErrorDescription.
    /// </summary>
    partial class DBConnection : IDisposable
    {
        private readonly Dictionary<string, string> parameters_ = new Dictionary<string, string>();

        /// <summary>
        /// The rows the last ExecuteAsync returned (no table for a statement without rows).
        /// </summary>
        public DataSet DataSet { get; private set; } = new DataSet();

        public bool UseSimpleParameter { get; set; }

        public void CreateConnection()
        {
            OpenConnection(0);
        }

        /// <summary>
        /// Keeps value under name and gives the placeholder to put in SQL. The text "null" stands
        /// for SQL NULL and "Now" for the current time, as the callers write them.
        /// </summary>
        public string AddParameter(string name, string value)
        {
            parameters_[name] = value;
            return "@" + name;
        }

        public string AddSimpleParameter(string name, string value) => AddParameter(name, value);

        public void ClearParameter()
        {
            parameters_.Clear();
        }

        /// <summary>
        /// Column names are used as they are.
        /// </summary>
        public string GetFieldName(string table, string field) => field;

        private static object ParameterValue(string value)
        {
            if (value == null || value == "null")
                return DBNull.Value;
            if (value == "Now")
                return DateTime.Now;
            return value;
        }

        private FbCommand NewCommand(string sql, IDictionary<string, object> values)
        {
            FbCommand command = new FbCommand(sql, Connection_);
            if (Transaction_ != null)
                command.Transaction = Transaction_;
            foreach (var p in values)
            {
                // Only the parameters the statement names are bound.
                if (Regex.IsMatch(sql, "@" + Regex.Escape(p.Key) + @"\b"))
                    command.Parameters.AddWithValue("@" + p.Key, p.Value);
            }
            return command;
        }

        private Dictionary<string, object> CurrentParameters() =>
            parameters_.ToDictionary(p => p.Key, p => ParameterValue(p.Value));

        private void Fail(int error_no, Exception e)
        {
            ErrorNo = error_no;
            ErrorDescription = e is FbException fe ? $"{fe.ErrorCode}: {fe.Message}" : e.Message;
        }

        /// <summary>
        /// Runs SQL with the parameters; rows it returns land in DataSet.
        /// </summary>
        public Task<bool> ExecuteAsync()
        {
            if (!IsConnOpened() || !IsSQLNotNull())
                return Task.FromResult(false);
            try
            {
                DataSet = new DataSet();
                using (FbCommand command = NewCommand(SQL, CurrentParameters()))
                using (FbDataAdapter adapter = new FbDataAdapter(command))
                {
                    adapter.Fill(DataSet);
                }
                return Task.FromResult(true);
            }
            catch (Exception e)
            {
                Fail(1006, e);
                return Task.FromResult(false);
            }
        }

        /// <summary>
        /// Runs one statement in the open transaction, or in its own committed one when none is open.
        /// </summary>
        private bool ExecuteOwn(string sql, IDictionary<string, object> values)
        {
            if (!IsConnOpened())
                return false;
            bool own = Transaction_ == null;
            try
            {
                if (own)
                    Transaction_ = Connection_.BeginTransaction();
                using (FbCommand command = NewCommand(sql, values))
                    command.ExecuteNonQuery();
                if (own)
                    Transaction_.Commit();
                return true;
            }
            catch (Exception e)
            {
                Fail(1005, e);
                if (own)
                    try { Transaction_?.Rollback(); } catch (Exception) { }
                return false;
            }
            finally
            {
                if (own)
                    Transaction_ = null;
            }
        }

        public bool DeleteAllTable(string table)
        {
            return ExecuteOwn("DELETE FROM " + table, new Dictionary<string, object>());
        }

        /// <summary>
        /// Writes the row into table by its primary key (UPDATE OR INSERT), every column as a parameter.
        /// </summary>
        public bool UpdateData(string table, DataRow row)
        {
            var columns = row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            string sql = $"UPDATE OR INSERT INTO {table} ({string.Join(",", columns)}) VALUES ({string.Join(",", columns.Select(c => "@" + c))})";
            return ExecuteOwn(sql, columns.ToDictionary(c => c, c => row[c]));
        }

        public Task<bool> UpdateDataAsync(string table, DataRow row) => Task.FromResult(UpdateData(table, row));

        public Task<bool> CommitTransactAsync() => Task.FromResult(CommitTransact());

        /// <summary>
        /// Runs SQL (an INSERT ... RETURNING) with the parameters and gives the returned id; 0 on failure.
        /// </summary>
        public long GetIdentity()
        {
            if (!IsConnOpened() || !IsSQLNotNull())
                return 0;
            bool own = Transaction_ == null;
            try
            {
                if (own)
                    Transaction_ = Connection_.BeginTransaction();
                object id;
                using (FbCommand command = NewCommand(SQL, CurrentParameters()))
                    id = command.ExecuteScalar();
                if (own)
                    Transaction_.Commit();
                return id == null || id == DBNull.Value ? 0 : Convert.ToInt64(id);
            }
            catch (Exception e)
            {
                Fail(1005, e);
                if (own)
                    try { Transaction_?.Rollback(); } catch (Exception) { }
                return 0;
            }
            finally
            {
                if (own)
                    Transaction_ = null;
            }
        }

        /// <summary>
        /// The value of column in the first row sql returns; null when there is none or on failure.
        /// </summary>
        public Task<object> GetValueAsync(string sql, string column)
        {
            if (!IsConnOpened())
                return Task.FromResult<object>(null);
            try
            {
                DataTable table = new DataTable();
                using (FbCommand command = NewCommand(sql, new Dictionary<string, object>()))
                using (FbDataAdapter adapter = new FbDataAdapter(command))
                    adapter.Fill(table);
                object value = table.Rows.Count > 0 ? table.Rows[0][column] : null;
                return Task.FromResult(value == DBNull.Value ? null : value);
            }
            catch (Exception e)
            {
                Fail(1006, e);
                return Task.FromResult<object>(null);
            }
        }

        /// <summary>
        /// The rows sql returns, its "@name" parameters taken from the properties of values.
        /// </summary>
        public Task<IAsyncEnumerable<DataRow>> GetCommand(string sql, JObject values)
        {
            DataTable table = new DataTable();
            if (IsConnOpened())
            {
                try
                {
                    var bound = values?.Properties().ToDictionary(p => p.Name, p => (object)((JValue)p.Value).Value ?? DBNull.Value)
                                ?? new Dictionary<string, object>();
                    using (FbCommand command = NewCommand(sql, bound))
                    using (FbDataAdapter adapter = new FbDataAdapter(command))
                        adapter.Fill(table);
                }
                catch (Exception e)
                {
                    Fail(1006, e);
                }
            }
            return Task.FromResult(table.AsEnumerable().ToAsyncEnumerable());
        }

        public Task DisposeAsync()
        {
            Dispose();
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            if (Connection_ != null)
                CloseConnection();
        }
    }

    public static class DataTableJson
    {
        /// <summary>
        /// The first row as a JSON object, column name to value; an empty object for no rows.
        /// </summary>
        public static JObject ToJSON(this DataTable table)
        {
            JObject result = new JObject();
            if (table == null || table.Rows.Count == 0)
                return result;
            foreach (DataColumn column in table.Columns)
            {
                object value = table.Rows[0][column];
                result[column.ColumnName] = value == DBNull.Value ? JValue.CreateNull() : JToken.FromObject(value);
            }
            return result;
        }
    }
}
