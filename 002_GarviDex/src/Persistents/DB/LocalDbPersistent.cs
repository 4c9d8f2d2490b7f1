/*
 * Reads and writes a local Firebird database: sync processes, the local schema version, the engine
 * version, server settings and per-device sync info. Every public method opens its own
 * DBConnection and closes it again on each path that opened one. It starts by resetting ErrorNo
 * and ErrorDescription, and on failure copies them from the connection, so callers should check
 * ErrorNo after each call rather than rely on the return value alone. SelectSql and ExecuteSql
 * wrap the open, run and close steps for single statements, and ExecuteSql adds a transaction.
 * Methods that need a script or special error handling repeat that pattern inline.
 * GetServerSetting also copies three recognised keys into the global Setting, and SetServerSetting
 * writes those same three values back.
 */
using System.Collections.Generic;
using System.Data;
using GarviDex.Connection;
using GarviDex.Models;
using GarviDex.Models.Sync;
using GarviDex.Global;
using GarviDex.Global.Settings;

namespace GarviDex.Persistents.DB
{
    class LocalDbPersistent
    {
        #region -------- properites, events, constructor, destructor etc ---------
        ///<summary> Error text 'по русски'. Содержит диагностическую информацию. В случае успешного 
        ///выполнения метода (свойство ErrorNo содержит 0) - значение ErrorDescription либо NULL, 
        ///либо имеет длину 0. При ошибках ErrorDescription содержит пояснения. </summary>
        public int ErrorNo { get; private set; }

        /// <summary>
        /// Always set together with ErrorNo. Every public method resets both through ClearErrorInfo
        /// before doing any work, so their values describe only the most recent call.
        /// </summary>
        public string ErrorDescription { get; private set; }


        /// <summary>
        /// Сброс ошибки в значение по умолчанию
        /// </summary>
        private void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        /// <summary> Экранирование строкового значения для SQL
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote lets a value sit inside a '...' SQL literal, so O'Neil
            // becomes O''Neil. Null stays null, and concatenating null into a C# string adds
            // nothing, so a null argument ends up as ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary> Метод выполнения SELECT
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private DataTable SelectSql(string sql)
        {
            // Returns null in three cases: the connection does not open, the select reports
            // ErrorNo > 0, or the select returns no table without an error. Only the first two set
            // ErrorNo, so a null with ErrorNo 0 means the query produced no table.
            ClearErrorInfo();
            DBConnection conn = new DBConnection();
            if (!conn.OpenConnection(11))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return null;
            }
            conn.SQL = sql;
            DataTable tbl = conn.Select();
            if (conn.ErrorNo > 0)
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(305);
                return null;
            }
            // This path leaves ErrorNo at 0, so callers must test the table for null and not only
            // ErrorNo.
            if (tbl == null)
            {
                conn.CloseConnection(0);
                return null;
            }
            conn.CloseConnection(306);
            return tbl;
        }

        /// <summary> Метод выполнения INSERT,UPDATE,DELETE
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private bool ExecuteSql(string sql)
        {
            // Runs one statement as start, execute, commit. The connection's error is copied
            // before any rollback, so the reported error stays the one from the step that failed
            // even if the rollback changes the connection's own fields.
            ClearErrorInfo();
            DBConnection conn = new DBConnection();
            if (!conn.OpenConnection(12))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return false;
            }
            // Nothing has run yet at this point, so the connection is closed without a rollback.
            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(307);
                return false;
            }
            conn.SQL = sql;
            if (!conn.Execute())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(308);
                return false;
            }
            if (!conn.CommitTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(309);
                return false;
            }
            conn.CloseConnection(310);
            return true;
        }
        #endregion ---------------------------------------------------------------

        #region --------------------------------- Bll methods ---------------------------------
        /// <summary> Получение списка процессов синхронизации
        /// </summary>
        public SyncProcess[] Get(long table_id)
        {
            // Lists processes newest first. A table_id of 0 or less lists every table. Null comes
            // back both on failure and when there are no rows; ErrorNo is what tells the two
            // apart.
            SyncProcess[] items = new SyncProcess[0];
            ClearErrorInfo();
            DBConnection conn = new DBConnection();
            if (!conn.OpenConnection(13))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return null;
            }
            string where = "";
            // table_id is a long, so it is formatted straight into the SQL without escaping: 5
            // gives "WHERE t.table_id = 5 ". The trailing space keeps it apart from ORDER BY.
            if (table_id > 0)
            {
                where = string.Format("WHERE t.table_id = {0} ", table_id);
            }
            // The LEFT JOIN keeps processes with no matching sync_table row. Their name and
            // display_name come back as DBNull, which Field<string> turns into null.
            conn.SQL = "SELECT t.*,t2.name,t2.display_name FROM sync_process t LEFT JOIN sync_table t2 ON t2.id_table = t.table_id " + where + "ORDER BY id_process DESC ";

            DataTable tbl = conn.Select();
            if (conn.ErrorNo > 0)
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(311);
                return null;
            }
            // The connection is closed before the rows are mapped, because the DataTable already
            // holds all the data.
            conn.CloseConnection(312);
            if (tbl.Rows.Count > 0)
            {
                List<SyncProcess> list = new List<SyncProcess>();
                foreach (DataRow row in tbl.Rows)
                {
                    // Field<T> casts each column to the exact type given here: long, DateTime and
                    // int. A column stored with a different type makes Field throw an
                    // InvalidCastException.
                    SyncProcess item = new SyncProcess()
                    {
                        id = row.Field<long>("id_process"),
                        table = new SyncTableModel()
                        {
                            id = row.Field<long>("table_id"),
                            name = row.Field<string>("name"),
                            display_name = row.Field<string>("display_name")
                        },
                        date = row.Field<System.DateTime>("datetimecr"),
                        status = row.Field<int>("status")
                    };
                    list.Add(item);
                }
                return list.ToArray();
            }
            return null;
        }

        /// <summary> Получение текущей версии локальной базы данных
        /// </summary>
        public int GetLocalDbCurrentVersion()
        {
            // Returns the version_no of the newest tecdoc_version row. On failure it returns 0 and
            // sets ErrorNo.
            ClearErrorInfo();
            DBConnection conn = new DBConnection();
            if (!conn.OpenConnection(14))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return 0;
            }
            conn.SQL = "SELECT * FROM tecdoc_version ORDER BY id_tecdoc_version DESC";
            DataTable data = conn.Select();
            if (conn.ErrorNo > 0)
            {
                // A select failing with code 1008 is the one recoverable case. The error is
                // cleared, all index_status rows are deleted, a row with id 1 and version 0 is
                // inserted, and the method returns 100 instead of the stored 0.
                if (conn.ErrorNo == 1008)
                {
                    ClearErrorInfo();
                    conn.SQL = "DELETE FROM index_status ";
                    // Both statements are appended to the same SQL text and passed to
                    // ExecuteScript as one script.
                    conn.SQL += "INSERT INTO tecdoc_version (id_tecdoc_version,version_no) VALUES (1,0)";
                    if (!conn.ExecuteScript())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(18);
                        return 0;
                    }
                    conn.CloseConnection(19);
                    return 100;
                }
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(17);
                return 0;
            }
            // The table is ordered by id descending, so row 0 holds the newest version. An empty
            // table reads as version 0.
            int res = data.Rows.Count > 0 ? data.Rows[0].Field<int>("version_no") : 0;
            conn.CloseConnection(20);
            return res;
        }

        /// <summary> Получение текущей версии Firebird
        /// </summary>
        /// <returns></returns>
        public string GetFirebirdVersion()
        {
            // Reads the engine version from Firebird's SYSTEM context. rdb$database holds exactly
            // one row, so the query yields a single value. Failure returns an empty string and
            // sets ErrorNo.
            ClearErrorInfo();
            DBConnection conn = new DBConnection();
            if (!conn.OpenConnection(15))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return string.Empty;
            }
            conn.SQL = "SELECT rdb$get_context('SYSTEM', 'ENGINE_VERSION') result FROM rdb$database";
            DataTable data = conn.Select();
            if (conn.ErrorNo > 0)
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(21);
                return string.Empty;
            }
            string res = data.Rows[0].Field<string>("result");
            conn.CloseConnection(22);
            return res;
        }

        ///<summary> Получение настроек для сервера
        ///</summary>
        public Dictionary<string, string> GetServerSetting()
        {
            // SelectSql already records a failure in ErrorNo, so a null table is returned as is.
            // An empty result gets its own 3000 code so callers always see an error. The procedure
            // returns one row per setting, so it is selected from (EXECUTE PROCEDURE gives only the first row).
            DataTable tbl = SelectSql("SELECT * FROM sync_cash_get_server_setting ");
            if (tbl == null)
            {
                return null;
            }
            if (tbl.Rows.Count < 1)
            {
                ErrorNo = 3000;
                ErrorDescription = ErrorList.CAPTION_NO_DATA + " sync_cash_get_server_setting";
                return null;
            }
            // Dictionary.Add throws on a repeated key, so each key_ the procedure returns must be
            // unique.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (DataRow row in tbl.Rows)
            {
                string key = row.Field<string>("key_");
                string field = row.Field<string>("value_");
                dictionary.Add(key, field);

                // Only these three keys also update the global Setting. A numeric value that does
                // not parse stays in the dictionary but leaves Setting unchanged; for example,
                // tcp_port "abc" keeps the previous port.
                if (key == "cash_server_id")
                {
                    if (long.TryParse(field, out long val))
                    {
                        Setting.cash_server_id = val;
                    }
                }
                else if (key == "tcp_host")
                {
                    Setting.tcp_host = field;
                }
                else if (key == "tcp_port")
                {
                    if (int.TryParse(field, out int val))
                    {
                        Setting.tcp_port = val;
                    }
                }
            }
            return dictionary;
        }

        /// <summary> Получение настроек по его идентификатор
        /// </summary>
        /// <param name="key">Имя настройки</param>
        /// <returns></returns>
        public string GetServerSettingByKey(string key)
        {
            // Matches the key exactly and returns value_ from the first matching row. A missing
            // key gives an empty string, while a null table gives null, which lets callers tell
            // "not set" from "not read".
            DataTable tbl = SelectSql("SELECT * FROM server_setting WHERE key_ = '" + EscapeSql(key) + "' ");
            if (tbl == null)
            {
                return null;
            }
            if (tbl.Rows.Count > 0)
            {
                return tbl.Rows[0].Field<string>("value_");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary> Сохранить Настройки для сервера
        /// </summary>
        public bool SetServerSetting()
        {
            // The values are checked before any connection opens: cash_server_id and tcp_port must
            // be positive and tcp_host must not be blank, otherwise error 3000 is set. With id 7,
            // host "srv" and port 5000, the script holds three semicolon-terminated EXECUTE
            // PROCEDURE calls.
            ClearErrorInfo();
            if (Setting.cash_server_id <= 0 || Setting.tcp_port <= 0)
            {
                ErrorNo = 3000;
                ErrorDescription = ErrorList.CAPTION_NO_DATA;
                return false;
            }
            if (string.IsNullOrWhiteSpace(Setting.tcp_host))
            {
                ErrorNo = 3000;
                ErrorDescription = ErrorList.CAPTION_NO_DATA;
                return false;
            }

            DBConnection conn = new Connection.DBConnection();
            if (!conn.OpenConnection(16))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return false;
            }
            string script_1 =
                "EXECUTE PROCEDURE sync_cash_set_server_setting ('cash_server_id','{0}');";
            string script_2 =
                "EXECUTE PROCEDURE sync_cash_set_server_setting ('tcp_host','{0}');";
            string script_3 =
                "EXECUTE PROCEDURE sync_cash_set_server_setting ('tcp_port','{0}');";
            // The three calls go in one script whose batch commits each statement on its own, so a
            // failure partway can leave the earlier settings saved.
            conn.SQL = string.Format(script_1, Setting.cash_server_id) +
                       string.Format(script_2, EscapeSql(Setting.tcp_host)) +
                       string.Format(script_3, Setting.tcp_port);
            if (!conn.ExecuteScript())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(23);
                return false;
            }
            conn.CloseConnection(24);
            return true;
        }

        /// <summary> Сохранить Настройки для сервера
        /// </summary>
        /// <param name="key">Имя настройки</param>
        /// <param name="value">Значение настройки</param>
        public bool SetServerSettingByKey(string key, string value)
        {
            ClearErrorInfo();
            // The key goes first, then the value, as in SetServerSetting.
            return ExecuteSql(
                "EXECUTE PROCEDURE sync_cash_set_server_setting ('" + EscapeSql(key) + "','" + EscapeSql(value) + "')");
        }

        /// <summary> Получить синхронизация подразделения
        /// </summary>
        public string GetDeskSyncInfo(string sn)
        {
            // Returns sync_info from the first row the procedure yields for sn. It gives null when
            // ErrorNo is set or when no row comes back.
            ClearErrorInfo();
            DataTable tbl = SelectSql("EXECUTE PROCEDURE sync_cash_get_cash_sync('" + EscapeSql(sn) + "') ");
            if (ErrorNo > 0)
            {
                return null;
            }
            if (tbl.Rows.Count <= 0)
            {
                return null;
            }
            return tbl.Rows[0].Field<string>("sync_info");
        }

        /// <summary> Добавление или Изменение синхронизации подразделения
        /// </summary>
        public bool Add_Edit_DeskSyncInfo(string _last_upd_info, string sn)
        {
            // The procedure takes sn first and the info second, which is the reverse of this
            // method's parameter order.
            return ExecuteSql("EXECUTE PROCEDURE sync_cash_add_upd_cash_sync ('" + EscapeSql(sn) + "','" + EscapeSql(_last_upd_info) + "')");
        }
        #endregion ---------------------------------------------------------------
    }
}
