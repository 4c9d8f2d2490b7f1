/*
 * Serves the local point-of-sale database and the customer display for PersistentRetail. It builds
 * connection strings, turns query rows into StockOperation and DocPaymentTMP objects, and reads
 * the database time, version, update flag, translations and settings. Each database call opens a
 * new PosDatabase.LocalDatabase, runs its SQL and closes it again. Writes run inside a
 * transaction, and a batch shares one transaction. Each helper first clears ErrorNo and
 * ErrorDescription, then copies the library's code and message on failure, so callers check
 * ErrorNo (and a null or zero result) instead of catching exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using SybeTo.Models.Retail;
using System.IO.Ports;
using SybeTo.Global.Settings;
using SybeTo.Models;

namespace SybeTo.Persistents.Retail
{
    public partial class PersistentRetail
    {
        // Hata kontrol degişkenleri
        public int ErrorNo { get { return qU6kxM2u6w; } private set { qU6kxM2u6w = value; } }
        /// <summary>
        /// ErrorNo and ErrorDescription keep the outcome of the last call until the next
        /// ClearError. Callers test ErrorNo &gt; 0 right after a call, before any other call here
        /// overwrites it.
        /// </summary>
        public string ErrorDescription { get { return Xxuk0I8hZ4; } private set { Xxuk0I8hZ4 = value; } }
        // Database baglantı sabitleri
        private string AddCurrentDatabaseNameToConnectionString_Local(string cstr)
        {
            // The string is built in this order: the auth_oper prefix, the server from
            // GetLocalDatabaseServer, a separator, the caller's text, another separator, then the
            // database key, an equals sign and the value of Mbwk3CH8ky. Nothing is added after the
            // value.
            string str = Translations.auth_oper;
            str += GetLocalDatabaseServer();
            str += Translations.semicolon;
            str += cstr;
            str += Translations.semicolon;
            str += Translations.database;
            str += Translations.equalsign;
            str += Mbwk3CH8ky;
            return str;
        }
        private StockOperation Fill_Sale_StockOperation(DataRow dr)
        {
            // The row must hold the item columns that fill_item reads as well as the sale columns.
            // Field<T> throws if a column is missing, or if a value-type column such as promo_id
            // or operation_quantity is DBNull. has_storno is stored as a short, and any non-zero
            // value becomes true.
            Item item = fill_item(dr);
            StockOperation stk_opr = new StockOperation
            {
                uuid = dr.Field<string>(Translations.uid),
                storno_uuid = dr.Field<string>(Translations.storno_uid),
                has_storno =  Convert.ToBoolean(dr.Field<short>(Translations.has_storno)),
                document_uuid = dr.Field<string>(Translations.document_uid),
                order = dr.Field<short>(Translations.order),
                item = item,
                quantity = dr.Field<decimal>(Translations.quantity),
                price = dr.Field<decimal>(Translations.price),
                price2 = dr.Field<decimal>(Translations.price2),
                vat_value = dr.Field<decimal>(Translations.vat),
                barcode = dr.Field<string>(Translations.barcode),
                label = dr.Field<string>(Translations.label)
            };
            // Promo fields are set only for a positive id. With 0 they keep the StockOperation
            // defaults, and has_promo is not set here.
            if (dr.Field<long>(Translations.promo_id) > 0)
            {
                stk_opr.promo_id = dr.Field<long>(Translations.promo_id);
                stk_opr.promo_name = dr.Field<string>(Translations.promo_name);
                stk_opr.has_promo = true;
            }
            if (dr.Field<long>(Translations.operation_id) > 0)
            {
                stk_opr.order_opr_id = dr.Field<long>(Translations.operation_id);
            }
            if (dr.Field<decimal>(Translations.operation_quantity) > 0)
            {
                stk_opr.order_opr_quantity = dr.Field<decimal>(Translations.operation_quantity);
            }
            // The Contains check comes first because Field throws ArgumentException on a column
            // that is absent from this result set. last_cost is filled only when the column exists
            // and the current user has item_last_cost_view.
            if (dr.Table.Columns.Contains(Translations.last_import_price) && CheckPermission(PermissionEnum.item_last_cost_view))
            {
                stk_opr.last_cost = dr.Field<decimal>(Translations.last_import_price);
            }
            return stk_opr;
        }
        private StockOperation Fill_Import_StockOperation(DataRow dr)
        {
            // Maps the same columns as the sale mapper, except the storno fields. For a promo it
            // copies only the id, without the name or has_promo, and it never reads a last cost.
            Item item = fill_item(dr);
            StockOperation stk_opr = new StockOperation
            {
                uuid = dr.Field<string>(Translations.uid),
                document_uuid = dr.Field<string>(Translations.document_uid),
                order = dr.Field<short>(Translations.order),
                item = item,
                quantity = dr.Field<decimal>(Translations.quantity),
                price = dr.Field<decimal>(Translations.price),
                price2 = dr.Field<decimal>(Translations.price2),
                vat_value = dr.Field<decimal>(Translations.vat),
                barcode = dr.Field<string>(Translations.barcode),
                label = dr.Field<string>(Translations.label)
            };

            if (dr.Field<long>(Translations.promo_id) > 0)
            {
                stk_opr.promo_id = dr.Field<long>(Translations.promo_id);
            }
            if (dr.Field<long>(Translations.operation_id) > 0)
            {
                stk_opr.order_opr_id = dr.Field<long>(Translations.operation_id);
            }
            if (dr.Field<decimal>(Translations.operation_quantity) > 0)
            {
                stk_opr.order_opr_quantity = dr.Field<decimal>(Translations.operation_quantity);
            }
            return stk_opr;
        }
        private string AddPathAndFileNameToConnectionString_Local(string cstr, string db_path)
        {
            // Unlike the builder above, this one takes the database path from the caller and not
            // the server. It ends with auth_cspr, the same text the query builders append after a
            // quoted value.
            string str = Translations.auth_oper;
            str += cstr;
            str += Translations.semicolon;
            str += Translations.database;
            str += Translations.equalsign;
            str += db_path;
            str += Translations.auth_cspr;
            return str;
        }
        private DocPaymentTMP fill_doc_payment(DataRow dr)
        {
            // The payment type comes from the same row as the payment. change and storno are read
            // as object and passed to Convert.ToBoolean, which accepts numeric or boolean cells. A
            // DBNull cell comes back from Field<object> as null, and Convert.ToBoolean(null) gives
            // false.
            PaymentType pay_type = new PaymentType
            {
                id = dr.Field<long>(Translations.type_id),
                name = dr.Field<string>(Translations.name),
                is_cash = Convert.ToBoolean(dr.Field<short>(Translations.is_cash)),
                kkm_code = dr.Field<long>(Translations.kkm_code)
            };
            return new DocPaymentTMP
            {
                uuid = dr.Field<string>(Translations.uid),
                storno_uuid = dr.Field<string>(Translations.storno_uid),
                document_uuid = dr.Field<string>(Translations.document_uid),
                order = dr.Field<short>(Translations.order),
                type = pay_type,
                value = dr.Field<decimal>(Translations.amount),
                has_change = Convert.ToBoolean(dr.Field<object>(Translations.change)),
                has_storno = Convert.ToBoolean(dr.Field<object>(Translations.storno)),
                change_uuid = dr.Field<string>(Translations.change_uid)
            };
        }
        // Error ı sıfırlıyoruz
        private void ClearError()
        {
            // Called at the start of each helper, so a code left by an earlier call is not read as
            // a failure of this one.
            ErrorNo = 0;
            ErrorDescription = string.Empty;
        }
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil. A null value becomes an empty string.
            return (value ?? string.Empty).Replace("'", "''");
        }
        // **** Select **** //
        private DataTable DbGetLocal(string cmdTxt)
        {
            ClearError();
            // A fresh connection is made for each query. Null comes back in two cases: on an
            // error, with ErrorNo set, and when Select yields no table, with ErrorNo still 0.
            // Callers therefore test both.
            PosDatabase.LocalDatabase lib = new PosDatabase.LocalDatabase();

            if (lib.Open() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                return null;
            }

            lib.SetSql(cmdTxt);

            DataTable dt = lib.Select();

            // An error is reported only for a positive code. The table is dropped, and the
            // connection closed, before returning.
            if (lib.GetErrorCode() > 0)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                lib.Close();
                return null;
            }

            if (dt == null)
            {
                lib.Close();
                return null;
            }

            lib.Close();
            return dt;
        }

        // **** Update, Insert, Delete **** //
        private bool DbExecLocal(string cmdTxt)
        {
            // Runs one statement in its own transaction. The return of Execute is ignored, and
            // success is judged only by the library's error code and by Commit.
            ClearError();

            PosDatabase.LocalDatabase lib = new PosDatabase.LocalDatabase();

            if (lib.Open() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                return false;
            }

            if (lib.BeginTransaction() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                lib.Close();
                return false;
            }

            lib.SetSql(cmdTxt);
            lib.Execute();

            if (lib.GetErrorCode() != 0)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                // Rolling back before closing undoes anything the failed statement changed.
                lib.Rollback();
                lib.Close();
                return false;
            }

            if (lib.Commit() == false )
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                // A failed commit is followed by a rollback, so the database is not left with a
                // half-applied change.
                lib.Rollback();
                lib.Close();
                return false;
            }
            lib.Close();
            return true;
        }
        private int DbExecLocalGetLastInsertId(string cmdTxt)
        {
            // Returns whatever ExecuteNonQuery gives back, once the commit has succeeded. Any
            // failure returns 0, so a real result of 0 can only be told apart from a failure by
            // ErrorNo.
            ClearError();

            PosDatabase.LocalDatabase lib = new PosDatabase.LocalDatabase();

            if (lib.Open() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                return 0;
            }
            if (lib.BeginTransaction() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                lib.Close();
                return 0;
            }
            lib.SetSql(cmdTxt);

            int LI = lib.ExecuteNonQuery();

            if (lib.GetErrorCode() != 0)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                lib.Rollback();
                lib.Close();
                return 0;
            }

            if (lib.Commit() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                lib.Rollback();
                lib.Close();
                return 0;
            }
            lib.Close();
            return LI;
        }
        /// <summary>
        /// All statements share one transaction, and their ExecuteNonQuery results are added up.
        /// For example, three statements returning 1, 2 and 0 give 3. The first failing statement
        /// rolls back the whole batch and returns 0. An empty list commits nothing and also returns
        /// 0.
        /// </summary>
        private int DbExecLocalBulk(List<string> cmdTxtLst)
        {
            ClearError();

            PosDatabase.LocalDatabase lib = new PosDatabase.LocalDatabase();

            if (lib.Open() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                return 0;
            }

            if (lib.BeginTransaction() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                lib.Close();
                return 0;
            }
            int LI = 0;

            foreach (var cmd in cmdTxtLst)
            {
                lib.SetSql(cmd);

                LI += lib.ExecuteNonQuery();

                if (lib.GetErrorCode() != 0)
                {
                    ErrorNo = lib.GetErrorCode();
                    ErrorDescription = lib.GetErrorMessage();
                    lib.Rollback();
                    lib.Close();
                    return 0;
                }
            }

            if (lib.Commit() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                lib.Rollback();
                lib.Close();
                return 0;
            }
            lib.Close();
            return LI;
        }

        // local and remote
        // ******************** about database *****************************
        public DateTime GetLocalDbCurrentDate()
        {
            // Returns DateTime.MinValue on a query error or a null table. Otherwise it reads the
            // timestamp column of the first row.
            string strSQl = Translations.select_issafi_timestamps;
            DataTable dt = DbGetLocal(strSQl);

            if (ErrorNo > 0)
            {
                return DateTime.MinValue;
            }

            if (dt == null)
            {
                return DateTime.MinValue;
            }

            DateTime now = dt.Rows[0].Field<DateTime>(Translations.date_current_timestamp);

            return now;
        }
        // ******************** about connection test *****************************
        public bool LocalTestConnection()
        {
            // The error code is checked right after construction, before Open, so an error
            // recorded by the constructor is reported without trying to connect. A successful Open
            // is closed at once, since only reachability is tested.
            ClearError();
            PosDatabase.LocalDatabase lib = new PosDatabase.LocalDatabase();

            if (lib.GetErrorCode() > 0)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                return false;
            }
            if (lib.Open() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                return false;
            }
            else
            {
                lib.Close();
                return true;
            }
        }

        // ==============   Send Customer Display  ================= //
        public void SendDataToCustomerDisplay(string str1, string str2)
        {
            // The outer catch swallows every exception, so a failure of the port, the settings or
            // the encoding never reaches the caller. Nothing is sent when the display is inactive.
            try
            {
                if (Setting.device_management.IsCustomerDisplayActive)
                {
                    // The using block disposes the port even when a write throws.
                    using (SerialPort serialPort = new SerialPort())
                    {
                        serialPort.PortName = Setting.device_management.CustomerDisplayComPortName;
                        serialPort.BaudRate = Setting.device_management.CustomerDisplayBaudRate;
                        string prefix = "";
                        if (!string.IsNullOrWhiteSpace(Setting.device_management.CustomerDisplayPrefix))
                        {
                      
                            // The setting is a comma-separated list of decimal character codes,
                            // and each code becomes one character: "65,66" gives "AB". A code that
                            // is not a number throws, and the outer catch then drops the whole
                            // message.
                            var prefixELA = Setting.device_management.CustomerDisplayPrefix.Split(',');
                            foreach (var prefixE in prefixELA)
                            {
                                prefix += Convert.ToChar(Convert.ToInt32(prefixE)).ToString();
                            }
                        }
                        string wrap = "";
                        if (!string.IsNullOrWhiteSpace(Setting.device_management.CustomerDisplayWrap))
                        {
                            // wrap is placed between the two lines, and only when a second line is
                            // sent.
                            var wrapELA = Setting.device_management.CustomerDisplayWrap.Split(',');
                            foreach (var wrapE in wrapELA)
                            {
                                wrap += Convert.ToChar(Convert.ToInt32(wrapE)).ToString();
                            }
                        }
                        string suffix = "";
                        if (!string.IsNullOrWhiteSpace(Setting.device_management.CustomerDisplaySuffix))
                        {
                            // suffix is appended after the text on every send, including when both
                            // lines are blank.
                            var suffixELA = Setting.device_management.CustomerDisplaySuffix.Split(',');
                            foreach (var suffixE in suffixELA)
                            {
                                suffix += Convert.ToChar(Convert.ToInt32(suffixE)).ToString();
                            }
                        }

                        try
                        {
                            // A line longer than the limit is cut to limit minus one characters.
                            // With a limit of 20, a 25-character line gives Remove(19, 6), which
                            // leaves 19 characters. A line of exactly 20 stays as it is. A limit
                            // of 0 or less, or a null line, throws here, and both lines are
                            // blanked.
                            int letter_number = Setting.device_management.CustomerDisplayStringLength;
                            if (str1.Length > letter_number)
                            {
                                str1 = str1.Remove((letter_number - 1), (str1.Length - letter_number) + 1);
                            }
                            if (str2.Length > letter_number)
                            {
                                str2 = str2.Remove((letter_number - 1), (str2.Length - letter_number) + 1);
                            }
                        }
                        catch(Exception)
                        {
                            str1 = "";
                            str2 = "";
                        }

                        string _str = "";

                        // The port is opened before the bytes are assembled, so a port that cannot
                        // be opened ends the call through the outer catch.
                        serialPort.Open();
                        _str += prefix;
                        // Blank or whitespace-only lines are left out. With str1 "TOTAL" and str2
                        // empty, the output is prefix + "TOTAL" + suffix, with no wrap.
                        if (!String.IsNullOrWhiteSpace(str1))
                        {
                            _str += str1;
                        }
                        if (!String.IsNullOrWhiteSpace(str2))
                        {
                            _str += wrap;
                            _str += str2;
                        }
                        _str += suffix;
                        // The encoding is looked up by the name in the setting. An unknown name
                        // throws, and the outer catch stops the send.
                        Byte[] newLineBytes = System.Text.Encoding.GetEncoding(Setting.device_management.CustomerDisplayEncoding).GetBytes(_str);
                        serialPort.Write(newLineBytes, 0, newLineBytes.Length);
                        serialPort.Close();
                    }
                }
            }
            catch (Exception)
            {}
        }
        // ==============   Send Customer Display  ================= //

        // *********************** about database *************************
        public int GetDataBaseVer()
        {
            // Returns -1 only when the query fails with error 1008. It returns 0 for any other
            // error, a null table or a row count other than exactly one. Otherwise it returns the
            // integer version column.
            string cmd = Translations.select_db_version_info;

            DataTable dt = DbGetLocal(cmd);
            if (ErrorNo > 0)
            {
                if (ErrorNo == 1008)
                {
                    return -1;
                }
                return 0;
            }
            if (dt ==  null)
            {
                return 0;
            }

            if (dt.Rows.Count == 1)
            {
                return dt.Rows[0].Field<int>(Translations.current_ver);
            }
            else
            {
                return 0;
            }
        }
        // *********************** about languages *************************
        public void GetTranslation(string _auth_user_lang_code)
        {
            string cmd;
            // The language code is escaped and placed between the query text and the closing
            // auth_cspr.
            cmd = Translations.select_language_trl;
            cmd += EscapeSqlValue(_auth_user_lang_code);
            cmd += Translations.auth_cspr;

            DataTable dt = DbGetLocal(cmd);
            if (ErrorNo > 0)
            {
                // Translations.Local was not be changed
                return;
            }
            if (dt == null)
            {
                return;
            }

            Dictionary<string, string> lang = new Dictionary<string, string>();

            foreach (DataRow dr in dt.Rows)
            {
                // Keys are trimmed and upper-cased before use, so " hello" and "HELLO" count as
                // the same key.
                Translation t = new Translation
                {
                    id = dr.Field<long>(Translations.id),
                    language_id = dr.Field<long>(Translations.lang_id),
                    variable_value = dr.Field<string>(Translations.var_val).Trim().ToUpper(),
                    translate_value = dr.Field<string>(Translations.value)
                };
                // A duplicate key sets error 3043 and returns before SetValue. The partly built
                // dictionary is discarded, and the active translations stay as they were.
                if(lang.ContainsKey(t.variable_value))
                {
                    ErrorNo = 3043;
                    ErrorDescription = Translations.tovar_t_dul_msg;
                    return;
                }
                lang.Add(t.variable_value, t.translate_value);
            }
            // The full set is applied in one call, and only when every row was read without a
            // duplicate.
            Global.Languages.SetValue(lang);
        }

        public bool? IsDbUpdating()
        {
            // Returns null on any failure and true or false otherwise. The flag is stored as text.
            string cmd = Translations.select_is_updating;

            DataTable dt = DbGetLocal(cmd);

            if (ErrorNo > 0)
            {
                return null;
            }

            if (dt == null)
            {
                return null;
            }


            // Exactly one row is required. Zero rows or several rows set error 1011.
            if (dt.Rows.Count != 1)
            {
                ErrorNo = 1011;
                ErrorDescription = Translations.db_was_fixed_msg;
                return null;
            }

            string isUpdating = dt.Rows[0].Field<string>(Translations.value);
            try
            {
                // The text is parsed as a short and then tested for non-zero. "0" gives false, "1"
                // or "2" gives true, and null gives 0, which is false. Text such as "abc" throws
                // and sets error 1010.
                return Convert.ToBoolean(Convert.ToInt16(isUpdating));
            }
            catch (Exception)
            {
                ErrorNo = 1010;
                ErrorDescription = Translations.an_err_occ_msg;
                return null;
            }
        }

        // *********************** about settings *************************
        public Dictionary<string, string> GetServerSetting()
        {
            // Reads each setting as a variable/value pair. An empty result gives an empty
            // dictionary, not an error. A repeated variable name makes Dictionary.Add throw
            // ArgumentException, which is not caught here.
            string cmd = Translations.select_firm_settings;

            DataTable dt = DbGetLocal(cmd);

            if (ErrorNo > 0)
            {
                return null;
            }

            if (dt == null)
            {
                return null;
            }

            Dictionary<string, string> setting = new Dictionary<string, string>();

            foreach (DataRow dr in dt.Rows)
            {
                string variable = dr.Field<string>(Translations.auth_varr);
                string value = dr.Field<string>(Translations._val_);
                setting.Add(variable, value);
            }

            return setting;
        }
        public bool SetServerSetting(Dictionary<string, string> _income)
        {
            // Writes every entry in one transaction, as one UPDATE per key, with both the value
            // and the key escaped. The first failing UPDATE rolls back all earlier ones. An empty
            // dictionary commits nothing and returns true.
            ClearError();

            PosDatabase.LocalDatabase lib = new PosDatabase.LocalDatabase();

            //*********** TRANSACTION ************
            if (lib.Open() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                return false;
            }
            if (lib.BeginTransaction() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                lib.Close();
                return false;
            }
            foreach (var setting in _income)
            {
                lib.SetSql(Translations.update_firm_settings + EscapeSqlValue(setting.Value) + Translations.where_variable + EscapeSqlValue(setting.Key) + Translations.auth_cspr);
                lib.Execute();

                if (lib.GetErrorCode() != 0)
                {
                    ErrorNo = lib.GetErrorCode();
                    ErrorDescription = lib.GetErrorMessage();
                    lib.Rollback();
                    lib.Close();
                    return false;
                }
            }

            if (lib.Commit() == false)
            {
                ErrorNo = lib.GetErrorCode();
                ErrorDescription = lib.GetErrorMessage();
                lib.Rollback();
                lib.Close();
                return false;
            }
            lib.Close();
            return true;
        }

        // system
        public Dictionary<string, string> GetFirmSettings()
        {
            // Works like GetServerSetting but on another query and other columns. An empty result
            // is treated as error 1009 and returns null. A repeated variable name throws from
            // Dictionary.Add.
            string cmd = Translations.select_prm_mdr;

            DataTable dt = DbGetLocal(cmd);

            if (ErrorNo > 0)
            {
                return null;
            }

            if (dt == null)
            {
                return null;
            }

            if (dt.Rows.Count <= 0)
            {
                ErrorNo = 1009;
                ErrorDescription = Translations.dt_valid_msg;
                return null;
            }

            Dictionary<string, string> setting = new Dictionary<string, string>();

            foreach (DataRow dr in dt.Rows)
            {
                string variable = dr.Field<string>(Translations.var_val_tlt);
                string value = dr.Field<string>(Translations.value);
                setting.Add(variable, value);
            }

            return setting;
        }
    }
}
