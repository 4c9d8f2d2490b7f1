/*
 * Reads and writes promo bonus-card data in a Firebird database for the retail persistence class.
 * It lists active promo programs, loads program settings and turns their JSON values into typed
 * models, and records bonus payment and enrollment operations in promo_oprs. Every statement is
 * built as SQL text, with string values embedded through SqlText or QuotedStr, and run through
 * RdbSqlDataGetTable, SqlExecute or SqlExecuteGroup. The read methods check ErrorNo after each
 * query and return null or a fixed fallback when it is positive. A promo_oprs row is inserted
 * first and later either updated to the performed status or deleted while it is still in the
 * created status.
 */
using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json;
using SybeTo.Models;
using SybeTo.Models.Promo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SybeTo.Persistents.Retail
{
    public partial class PersistentRetail
    {
        /// <summary>
        /// Prepares a value for a single-quoted SQL literal: null becomes an empty string and each
        /// single quote is doubled, so it's becomes it''s; callers add the surrounding quotes
        /// themselves.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns programs that are active, have begun, have not ended, are not deleted and are
        /// not flagged in "_SEND", sorted by name; returns null on a query error and an empty array
        /// when nothing matches.
        /// </summary>
        public PromoProgramShort[] PromoCardPrograms_GetInternal(long[] _type_ids)
        {
            string sql__type_ids = "";
            // A null or empty _type_ids adds no type filter, so all program types are returned;
            // for example {1,3} becomes " and type_id in (1,3) ".
            if (_type_ids.NotNullAndHasLength())
                sql__type_ids = " and type_id in (" + string.Join(",", _type_ids) + ") ";

            // In Firebird the literal 'now' compares as the current timestamp, so begented and
            // endded bound the program's active window, and a null endded means the program has no
            // end.
            string sql = "SELECT id, name, type_id, subtype"
                 + " FROM promo_card_programs "
                 + " WHERE active = 1 "
                 + " and (begented <= 'now') and ((endded is null) or (endded > 'now')) "
                 + sql__type_ids
                 + " and coalesce(deleted, 0) = 0 "
                 + $" and coalesce(\"_SEND\", 0) = {Invariables.const_rdb_bool_false} "
                 + " Order by name";

            DataTable dt = this.RdbSqlDataGetTable(sql);
            if (this.ErrorNo > 0)
                return null;
            if (dt == null)
                return null;

            List<PromoProgramShort> ls_programs = new List<PromoProgramShort>();
            foreach (DataRow dr in dt.Rows)
            {
                ls_programs.Add(new PromoProgramShort
                {
                    id = dr.Field<long>("id"),
                    name = dr.Field<string>("name"),

                    type_id = dr.Field<long>("type_id"),
                    subtype = dr.Field<long>("subtype"),
                });
            }

            return ls_programs.ToArray();
        }

        /// <summary>
        /// Each filter argument is optional and is joined with AND only when given. When nothing
        /// matches, _show_error decides between a null result with ErrorNo 1009 and an empty array.
        /// </summary>
        public PromoCardSetting2[] GetPromoCardSettings2(long[] _type_ids = null, IEnumerable<long> _program_ids = null, string[] _keys = null, bool _show_error = true)
        {
            string sql__type_ids = "";
            if (_type_ids.NotNullAndHasLength())
                sql__type_ids = " AND type_id IN (" + string.Join(",", _type_ids) + ") ";

            string sql__key = "";
            // Keys are trimmed and quoted, and blank entries are dropped, so {" item ", ""} gives
            // " and key in ('item') ".
            if (_keys.NotNullAndHasLength())
            {
                List<string> ls_key = new List<string>();
                foreach (var key in _keys)
                {
                    if (!string.IsNullOrWhiteSpace(key))
                        ls_key.Add(key.Trim().QuotedStr());
                }
                sql__key = " and key in (" + string.Join(",", ls_key) + ") ";
            }

            string sql__program_ids = "";
            // An empty _program_ids sequence joins to an empty string, and the blank check below
            // then leaves out the program filter, exactly as null does; for example {4,7} gives "
            // AND program IN (4,7) ".
            if (_program_ids != null)
                sql__program_ids = string.Join(",", _program_ids);

            string sql__program = "";
            if (!string.IsNullOrWhiteSpace(sql__program_ids))
                sql__program = " AND program IN (" + sql__program_ids + ") ";


            DataTable dt = this.RdbSqlDataGetTable(
                "SELECT id, program, program_type_id, key, value"
                + " FROM promo_card_settings WHERE id > 0 "
                + sql__type_ids
                + sql__program
                + sql__key
                );
            if (this.ErrorNo > 0)
                return null;
            if (dt == null)
                return null;

            // With _show_error false, execution falls through and the empty loop returns an empty
            // array rather than null.
            if (dt.Rows.Count < 1)
            {
                if (_show_error)
                {
                    this.ErrorNo = 1009;
                    this.ErrorDescription = "Promo card settings not found.";
                    return null;
                }
            }

            List<PromoCardSetting2> ls_setting = new List<PromoCardSetting2>();
            foreach (DataRow dr in dt.Rows)
            {
                PromoCardSetting2 m = new PromoCardSetting2
                {
                    id = dr.Field<long>("id"),
                    program = dr.Field<long>("program"),

                    program_type_id = dr.Field<long>("program_type_id"),
                    key = dr.Field<string>("key"),

                    value = dr.Field<string>("value"),
                };


                // The raw JSON string stays in value for every row, and only known type/key pairs
                // also fill value_model. Rows with other program types or keys are returned
                // unparsed. Deserialization exceptions are not caught here and leave the method.
                if (m.program_type_id == 1L)
                {
                    #region Type 1
                    if (m.key == PromoCardSettingKeyId.general_settings.ToString())
                        m.value_model.general_settings = JsonConvert.DeserializeObject<Promo1_ProgramSetting_GeneralSett>(m.value);

                    else if (m.key == PromoCardSettingKeyId.one_time_enrollment.ToString())
                        m.value_model.one_time_enrollment = JsonConvert.DeserializeObject<PromoCardSetting_OneTimeEnrollment>(m.value);

                    else if (m.key == PromoCardSettingKeyId.one_time_withdrawal.ToString())
                        m.value_model.one_time_withdrawal = JsonConvert.DeserializeObject<PromoCardSetting_OneTimeWithdrawal>(m.value);

                    else if (m.key == PromoCardSettingKeyId.birthday_enrollment.ToString())
                        m.value_model.birthday_enrollment = JsonConvert.DeserializeObject<PromoCardSetting_BirthdayEnrollment>(m.value);

                    else if (m.key == PromoCardSettingKeyId.holiday_enrollment.ToString())
                        m.value_model.holiday_enrollment = JsonConvert.DeserializeObject<PromoCardSetting_HolidayEnrollment>(m.value);

                    else if (m.key == PromoCardSettingKeyId.item.ToString())
                        m.value_model.item = JsonConvert.DeserializeObject<PromoCardSetting_Item>(m.value);

                    else if (m.key == PromoCardSettingKeyId.item_group.ToString())
                        m.value_model.item_group = JsonConvert.DeserializeObject<PromoCardSetting_ItemGroup>(m.value);
                    #endregion
                }

                else if (m.program_type_id == 2L)
                {
                    #region Type 2
                    // Unlike type 1, type 2 and type 3 rows also keep an untyped JsonConvert
                    // object of the same JSON in value_obj.
                    if (m.key == PromoCardSettingKeyId.general_settings.ToString())
                    {
                        m.value_model.general_settings_type_2 = JsonConvert.DeserializeObject<Promo2_ProgramSetting_GeneralSett>(m.value);
                        m.value_obj = JsonConvert.DeserializeObject(m.value);
                    }

                    else if (m.key == PromoCardSettingKeyId.item.ToString())
                    {
                        m.value_model.item = JsonConvert.DeserializeObject<PromoCardSetting_Item>(m.value);
                        m.value_obj = JsonConvert.DeserializeObject(m.value);
                    }

                    else if (m.key == PromoCardSettingKeyId.item_group.ToString())
                    {
                        m.value_model.item_group = JsonConvert.DeserializeObject<PromoCardSetting_ItemGroup>(m.value);
                        m.value_obj = JsonConvert.DeserializeObject(m.value);
                    }
                    #endregion
                }

                else if (m.program_type_id == 3L)
                {
                    #region Type 3
                    // Type 3 compares against Promo3_Key names instead of PromoCardSettingKeyId,
                    // so its key set is separate from types 1 and 2.
                    if (m.key == Promo3_Key.general_settings.ToString())
                    {
                        m.value_model.general_settings_type_3 = JsonConvert.DeserializeObject<Promo3_ProgramSetting_GeneralSett>(m.value);
                        m.value_obj = JsonConvert.DeserializeObject(m.value);
                    }

                    else if (m.key == Promo3_Key.setting.ToString())
                    {
                        m.value_model.setting_type_3 = JsonConvert.DeserializeObject<Promo3_Setting>(m.value);
                        m.value_obj = JsonConvert.DeserializeObject(m.value);
                    }

                    else if (m.key == Promo3_Key.setting_case.ToString())
                    {
                        m.value_model.setting_case_type_3 = JsonConvert.DeserializeObject<Promo3_Setting_Case>(m.value);
                        m.value_obj = JsonConvert.DeserializeObject(m.value);
                    }
                    #endregion
                }

                ls_setting.Add(m);
            }

            return ls_setting.ToArray();
        }

        /// <summary>
        /// The result has three states: true when any general_settings row names the given payment
        /// type, false when none does or no rows exist, and null when the query fails or a row
        /// cannot be read.
        /// </summary>
        public bool? CheckAllPromoSettings(long _payment_type)
        {
            // Every program's general_settings row is read regardless of program type, and each
            // one is parsed with the type-1 model.
            string sql_select = "SELECT value"
                + " FROM promo_card_settings "
                + " WHERE id > 0 and key= 'general_settings'";

            DataTable dt = this.RdbSqlDataGetTable(sql_select);
            if (this.ErrorNo > 0)
                return null;
            if (dt == null)
                return false;
            if (dt.Rows.Count <= 0)
                return false;


            // The first match returns at once, so a faulty row after a match is never reached. A
            // faulty row before the match turns the whole call into null with ErrorNo 3028.
            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    Promo1_ProgramSetting_GeneralSett _general_sett = JsonConvert.DeserializeObject<Promo1_ProgramSetting_GeneralSett>(dr.Field<string>("value"));
                    if (_general_sett.payment_type == _payment_type)
                        return true;
                }
                catch (Exception ex)
                {
                    this.ErrorNo = 3028;
                    this.ErrorDescription = ex.Message;
                    return null;
                }
            }

            return false;
        }

        /// <summary>
        /// Firebird's UPDATE OR INSERT ... MATCHING (doc_sale) keeps one row per doc_sale: a
        /// repeated call for the same document replaces its card instead of adding a row. Both id
        /// and card receive card_id.
        /// </summary>
        public bool AddEditRetailCardToDocSale(string doc_sale, long card_id)
        {
            return SqlExecute(
                  "UPDATE OR INSERT INTO doc_sales_retail_card ( "
                    + " id, card, doc_sale "
                 + $" ) VALUES ({card_id}, {card_id}, "
                  + "'" + SqlText(doc_sale) + "'"
               + ") matching (doc_sale) "
                );
        }

        /// <summary>
        /// Returns true when the document has any promo_oprs row with opr_status 0.
        /// </summary>
        public bool HasDocument_s_PromoOprs(string _document_uuid)
        {
            DataTable _dt = this.RdbSqlDataGetTable(
                "SELECT id FROM promo_oprs WHERE document_uuid = '" + SqlText(_document_uuid) + "' "
                + " and opr_status = 0 ");
            if (this.ErrorNo > 0)
                return true;

            // Programm Aufruf fehler darum wird zurük gelifert, es hat Fehler gibt beim Chech die Datenbank, Aber keine Bonus/Wert gebucht .
            if (_dt == null)
                return true;

            // Any positive count gives true; the rows themselves are not inspected further.
            if (_dt.Rows.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Exactly one promo_oprs row must carry the payment uuid. Both zero rows and several rows
        /// set ErrorNo 1011 and return null.
        /// </summary>
        public string GetPromoOperationUuid(string _payment_uuid)
        {
            DataTable dt = this.RdbSqlDataGetTable(
                "SELECT operation FROM promo_oprs WHERE payment_uuid = '" + SqlText(_payment_uuid) + "' ");
            if (this.ErrorNo > 0)
                return null;
            if (dt == null)
                return null;
            if (dt.Rows.Count != 1)
            {
                this.ErrorNo = 1011;
                this.ErrorDescription = "Unexpected number of rows.";

                return null;
            }

            return dt.Rows[0].Field<string>("operation");
        }

        /// <summary>
        /// Inserts the bonus payment operation with a freshly generated uuid, api_opr_uuid,
        /// value_is_bonus and opr_status set to 0, and the caller's service operation uuid in
        /// api_bonus_opr_uuid.
        /// </summary>
        public bool CreatePayment_PromoBonus(PromoBonusPayment_Local model)
        {
            List<string> ls_fld = new List<string>
            {
                "uuid",
                "api_bonus_opr_uuid",
                "api_opr_uuid",
                "card",
                "promo",

                "document_uuid",
                "opr_type",
                "value_is_bonus",

                "value",

                "opr_status",

                // Hier fügen wir nicht _doc_payment ein, denn das sind meistens "vier" Zahlungen, welche alle das selbe "uuid" benutzen.
                // Die Zahlung muss bestimmt werden von "promo_oprs"
            };

            // This uuid is generated here and not returned, so callers find the row through
            // api_bonus_opr_uuid or document_uuid.
            Guid opr_uuid = Guid.NewGuid();

            // opr_type is written as the string '1' for a return and '2' for any other operation;
            // the same mapping is used for enrollments.
            string _opr_type = "";
            if (model.is_return)
                _opr_type = "'1'";
            else
                _opr_type = "'2'";

            // The values must stay in the same order as ls_fld, because the two lists are joined
            // position by position into the column and VALUES lists.
            List<string> ls_val = new List<string>
            {
                $"'{opr_uuid}'",
                "'" + SqlText(model._api_bonus_opr_uuid) + "'",
                "0",
                model.card_id.ToString(),
                model.promo_id.ToString(),
                "'" + SqlText(model.document_uuid) + "'",
                _opr_type,
                "0",

                model.value.ToSQLString() ?? "",

                "0",

                // Hier fügen wir nicht _doc_payment ein, denn das sind meistens "vier" Zahlungen, welche alle das selbe "uuid" benutzen.
                 // Die Zahlung muss bestimmt werden von "promo_oprs"
            };

            return SqlExecute(
                "INSERT INTO promo_oprs ( "
                 + string.Join(", ", ls_fld)
                 + ") VALUES ("
                 + string.Join(", ", ls_val)
                 + ")");
        }

        /// <summary>
        /// Deletes the row of the service operation uuid (kept in api_bonus_opr_uuid) only while it
        /// is still in the created state, so a performed operation is never removed here.
        /// </summary>
        public bool Cancel_CreatedPayment_PromoBonus(string _uuid)
        {
            return SqlExecute(
                "DELETE FROM promo_oprs WHERE api_bonus_opr_uuid = '" + SqlText(_uuid) + "' "
                + " and opr_status = " + (int)PromoOprStatus.promo_opr_is_created);
        }

        /// <summary>
        /// Queues up to two statements and runs them together through SqlExecuteGroup, counting the
        /// call as successful only when it reports a positive result.
        /// </summary>
        public bool PerformPayment_PromoBonus(PromoBonusPayment_Local model, bool insert_into_doc_payment)
        {
            List<string> ls_sql = new List<string>();

            string _payment_uuid = "";
            if (insert_into_doc_payment)
            {
                // The doc_payment row gets its own new uuid, the caller's payment type and value,
                // and an operation text that names the document header; that uuid is then written
                // to promo_oprs.xid.
                Guid _uuid = Guid.NewGuid();
                List<string> ls_fld = new List<string>
                {
                    "uuid",
                    "document_uuid",
                    "value_type",
                    "value",
                    "operation",
                };

                List<string> ls_val = new List<string>
                {
                   $"'{_uuid}'",
                   "'" + SqlText(model.document_uuid) + "'",
                   model._payment_type_id.ToString(),
                   model.value.ToSQLString(),
                   "'doc_header_uuid: " + SqlText(model.document_uuid) + "'",
                };

                ls_sql.Add(
                    "INSERT INTO doc_payment ( "
                     + string.Join(", ", ls_fld)
                     + ") VALUES ("
                     + string.Join(", ", ls_val)
                     + ")");

                // The quotes are added here because the value is inserted unquoted into the UPDATE
                // text below.
                _payment_uuid = $"'{_uuid}'";
            }

            // The row is matched on its uuid column using model._api_bonus_opr_uuid. The update
            // sets the performed status, a fixed describe text and the change time.
            ls_sql.Add(
                 "UPDATE promo_oprs SET xid= "
                 + _payment_uuid + ", "
                 + " opr_status= " + (int)PromoOprStatus.promo_opr_is_performed + ", "
                 + " describe= " + "'performed success from doc_payment/opr_status '" + ", "
                 + " changed = current_timestamp "
                 + " WHERE uuid = '" + SqlText(model._api_bonus_opr_uuid) + "'"
               );

            return this.SqlExecuteGroup(ls_sql) > 0;
        }

        /// <summary>
        /// Inserts an enrollment operation: uuid is newly generated, api_opr_uuid and opr_status
        /// are 0, and card and promo are written as quoted literals.
        /// </summary>
        public bool CreateEnrollment_PromoBonus(PromoBonusCreateEnrollment_Local model)
        {
            List<string> ls_fld = new List<string>
             {
                "uuid",
				"api_opr_uuid",
                "card",
                "promo",
                "document_uuid",

                "opr_type",
                 "value",
                "opr_status",
            };


            Guid _api_opr_uuid = Guid.NewGuid();

            string _opr_type = "";
            if (model.is_return)
                _opr_type = "'1'";
            else
                _opr_type = "'2'";

            List<string> ls_val = new List<string>
            {
                $"'{_api_opr_uuid}'",
                "0",
                $"'{model.card_id}'",
                $"'{model.promo_id}'",
                "'" + SqlText(model.document_uuid) + "'",

                _opr_type,
                model.amount.ToSQLString() ?? "",

                "0"
            };

            // The optional service uuid is appended to the end of both lists together, which keeps
            // the columns and values aligned; a blank value leaves that column out of the insert.
            if (!string.IsNullOrWhiteSpace(model._api_bonus_opr_uuid))
            {
                ls_fld.Add("api_bonus_opr_uuid");
                ls_val.Add("'" + SqlText(model._api_bonus_opr_uuid) + "'");
            }

            return SqlExecute(
                "INSERT INTO promo_oprs ( "
                + string.Join(", ", ls_fld)
                + ") VALUES ("
                + string.Join(", ", ls_val)
                + ")");
        }

        /// <summary>
        /// Deletes the enrollment by its own uuid, but only while it is still in the created
        /// status, so a row that has already been performed stays in place.
        /// </summary>
        public bool NotPerformedEnrollment_PromoBonus(string _uuid)
        {
            return SqlExecute(
                "DELETE FROM promo_oprs WHERE uuid = '" + SqlText(_uuid) + "' "
                + " and opr_status = " + (int)PromoOprStatus.promo_opr_is_created);
        }
    }
}
