/*
 * Reads and writes retail cash-desk data by building SQL text, running it through GetDataTable,
 * ExecuteCommand or ExecuteTransaction, and mapping result rows into model objects. The query
 * methods follow one pattern: right after the query they return null if ErrorNo is positive or the
 * table is null. Lookups that need a specific row count set ErrorNo 1009 with a message before
 * returning null. Text placed inside quoted literals goes through EscapeSqlLiteral, or through
 * StringExtension.QuotedStr in the two insert methods, while numeric ids are formatted in
 * unquoted. Card and promo lookups run validity checks after mapping and report a failure through
 * ErrorNo and ErrorDescription rather than by throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SybeTo.Global;
using SybeTo.Models.PaymentSystems;
using SybeTo.Models.Promo;
using SybeTo.Models.Retail;

namespace SybeTo.Persistents.Retail
{
    public partial class PersistentRetail
    {
        private readonly string _configValueA;
        private readonly string _configValueB;
        private readonly string _configValueC;
        private int _lastErrorNo;
        private string _lastErrorDescription;

        /// <summary>
        /// Получить операции по стоку для Payme Go
        /// </summary>
        public PaymentSystem_DetailItems[] GetStockOpr_TMP_ForPaymeGo(string _document_uuid)
        {
            // The AS (...) column list gives the record-returning function its column names and
            // types. Those names must match the Field<> reads below, where numeric maps to
            // decimal.
            var data = GetDataTable(
                    "SELECT * FROM cash_desk.get_stock_movements_by_payment_folder_igosk('" + EscapeSqlLiteral(_document_uuid) +
                    "') AS (title text, count numeric, price numeric);");

            // An error or a null table gives null, whereas a query with no rows gives an empty
            // array.
            if (ErrorNo > 0) return null;
            if (data == null) return null;

            var list = new List<PaymentSystem_DetailItems>();
            foreach (DataRow row in data.Rows)
            {
                // title may come back null, but a null count or price makes Field<decimal> throw,
                // because decimal is not nullable.
                var model = new PaymentSystem_DetailItems
                {
                    title = row.Field<string>("title"),
                    count = row.Field<decimal>("count"),
                    price = row.Field<decimal>("price"),
                };
                list.Add(model);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Отмена чеков Payme по документу продажи
        /// </summary>
        public bool CancelPaymeReceipts(string _doc_sale_uuid)
        {
            // Voids each payment record whose payment system uid is in the fixed list, whose
            // status is -1 or -2, and which cash_desk.states links with state 0 to the given sale.
            // fn_set_cheque_void is called once per document_uuid that the subquery yields. Only
            // ExecuteCommand's boolean is returned, so the number of voided receipts is not
            // reported.
            return
                ExecuteCommand("select cash_desk.fn_set_cheque_void(s.document_uuid) from " +
                          "( " +
                            "select g.document_uuid from cash_desk.agent_spec_folder_sale_pay g " +
                            "where g.payment_system_uid in(-1558,-1150,-1151,-1178,-1552,-1553,-1554,-1555,-1556,-1557,-1159,-1158) and(g.status = -1 or g.status = -2) and g.document_uuid in(select payment_uuid from cash_desk.states where document_uuid = '" +
                            EscapeSqlLiteral(_doc_sale_uuid) + "' and state = 0) " +
                          ") s;");
        }

        /// <summary>
        /// Получить ID оплаченной платежной операции
        /// </summary>
        public string GetDocPaySysUUIDByPayment(string _payment_uuid)
        {
            ClearError();

            var data = GetDataTable(
                "select agent_spec_folder_sale_pay_id from cash_desk.get_payment_operation('" + EscapeSqlLiteral(_payment_uuid) + "');");

            if (ErrorNo > 0) return null;
            if (data == null)
                return null;

            // Exactly one row is required, so both zero rows and several rows set error 1009 and
            // return null.
            if (data.Rows.Count != 1)
            {
                ErrorNo = 1009;
                ErrorDescription = "Не найден ID операций";
                return null;
            }

            // Reading the column as object and calling ToString returns the id as text whatever
            // its database type.
            return data.Rows[0].Field<object>("agent_spec_folder_sale_pay_id").ToString();
        }

        /// <summary>
        /// Получить ID оплаченной платежной операции
        /// </summary>
        public List<string> GetDocPaySysUUIDs_ForCancelCheque(string _doc_sale_uuid)
        {
            // Applies the same payment system list and status filter as CancelPaymeReceipts. The
            // payment uuids come from cash_desk.get_fn_set_cheque_void rather than from
            // cash_desk.states.
            var data = GetDataTable(
                "select agent_spec_folder_sale_pay_id from cash_desk.agent_spec_folder_sale_pay t where t.payment_system_uid in(-1558, -1150, -1151, -1178, -1552, -1553, -1554, -1555, -1556, -1557, -1159, -1158) and (t.status = -1 or t.status = -2) and t.document_uuid in (select payment_uuid from cash_desk.get_fn_set_cheque_void('" +
                EscapeSqlLiteral(_doc_sale_uuid) + "'));");

            if (ErrorNo > 0) return null;
            if (data == null)
                return null;

            // Any positive row count is accepted, and only an empty result sets 1009, so a
            // returned list always holds at least one id.
            if (data.Rows.Count < 1)
            {
                ErrorNo = 1009;
                ErrorDescription = "Не найдены ID платежных операций";
                return null;
            }

            var listSpecs = new List<string>();
            foreach (DataRow row in data.Rows)
            {
                var spec_uuid = row.Field<object>("agent_spec_folder_sale_pay_id").ToString();
                listSpecs.Add(spec_uuid);
            }

            return listSpecs;
        }

		/// <summary>
		/// Оплата через платежные системы
		/// </summary>
		public int LocalPayAction(LocalPay model, PaymentSystemsEnum _pay_sys)
        {
            // Both inserts are collected here and run together by ExecuteTransaction, whose int
            // result is returned unchanged.
            var records = new List<string>();

            // Uuid связанный с платежной системой
            var _pay_sys_uuid = Guid.NewGuid();

            // _pay_sys_uuid, generated on the client, goes into double_uuid, while the row's own
            // uuid comes from uuid_generate_v4(). model.document_uuid fills both document_uuid and
            // document_folder_uuid. payment_type_id is written unquoted, and the amount is written
            // through ToSQLString.
            records.Add(string.Concat(
                        "INSERT INTO cash_desk.bank_system_pay(double_uuid, uuid, document_uuid, agent_uid, system_pay_id, summa, sale_earlier, document_folder_uuid) ",
                        string.Format("VALUES ('{0}', ", _pay_sys_uuid),
                        "uuid_generate_v4(), '",
                        EscapeSqlLiteral(model.document_uuid),
                        "', 73558271666, ",
                        string.Format("{0}, ", model.payment_type_id),
                        model.adding_amount.ToSQLString(),
                        ", 0, '",
                        EscapeSqlLiteral(model.document_uuid),
                        "');"));

            // This row reuses _pay_sys_uuid as pay_sys_document_folder_uuid, which ties it to the
            // bank_system_pay row above. response_uuid comes from the model, and the document uuid
            // is stored in response_id. Amounts, paycode and card mask are fixed values, and
            // response_time is the database's now().
            records.Add("INSERT INTO cash_desk.pay_system_response(pos_uuid, system_id, response_uuid, response_id, response_tran_type, response_time, paycode, card_pan, monetary_amount, cashback_amount, pay_sys_header, pay_sys_document_folder_uuid) " +
                        "VALUES (uuid_generate_v4(), 8, '" + EscapeSqlLiteral(Convert.ToString(model.response_uuid)) + "', '" + EscapeSqlLiteral(model.document_uuid) +
                        "', 0, now(), 0, '****', 0, 0, 'Uni PayMe - Касса', " + string.Format("'{0}'", _pay_sys_uuid) + "); ");

            return ExecuteTransaction(records);
        }

        /// <summary>
        /// Добавить розничного покупателя
        /// </summary>
        public bool RetailCustomerAdd(SybeTo.Models.RetailCustomers.RetailCustomer model)
        {
            ClearError();

            // The insert is built in pieces: the column list, then the first five values each
            // formatted separately, then the last five through one combined format string.
            var firstrecord =
                "INSERT INTO retail_(id, group_id, sex, date_of_birth, main_phone, full_name, phones, deleted_mark, deleted, last_update) ";

            // date_of_birth and main_phone are trimmed before QuotedStr, so both must be non-null
            // here. A null result from QuotedStr falls back to the literal NULL through ??.
            var secondrecord = String.Format("VALUES({0},", model.id) +
                               String.Format("{0},", model.group.id) +
                               String.Format("{0},", Convert.ToInt32(model.sex)) +
                               String.Format("{0},",
                                   StringExtension.QuotedStr(model.date_of_birth.Trim(), "'", true) ?? "  NULL") +
                               String.Format("{0},",
                                   StringExtension.QuotedStr(model.main_phone.Trim(), "'", true) ?? "  NULL");

            // thirdrecord and lastrecord are joined into a single format string with placeholders
            // {0} to {4}. These are filled, in order, by full_name, phones, deleted_mark, deleted
            // and last_update.
            var thirdrecord = "{0}, {1},";

            var lastrecord = "{2},  {3},  {4})";

            // phones is the only optional text: when it is null, QuotedStr is skipped and NULL is
            // written. full_name is trimmed unconditionally. Booleans become 0 or 1 through
            // Convert.ToInt32. The Unix timestamp last_update is converted to local time and
            // quoted as its ToString text.
            var lastRecord = firstrecord + secondrecord + String.Format(thirdrecord + lastrecord, StringExtension.QuotedStr(model.full_name.Trim(), "'", true),
                                 (model.phones != null
                                     ? StringExtension.QuotedStr(model.phones.Trim(), "'", true)
                                     : null) ??
					" NULL",
                                 Convert.ToInt32(model.deleted_mark),
                                 Convert.ToInt32(model.deleted), StringExtension.QuotedStr(
                                     UnixTimeStamp
                                         .ConvertFromUnixTimestampLocal(model.last_update).ToString(), "'", true));

            return ExecuteCommand(lastRecord);
        }

        /// <summary>
        /// Добавить карты скидок
        /// </summary>
        public bool RetailCardAdd(SybeTo.Models.RetailCards.RetailCard model)
        {
            ClearError();

            var firstrecord =
                "INSERT INTO retail_cards(id, group_id, customer_id, barcode_value, promo_id, unlimited, expiry_date, enabled, deleted, last_update) ";

            // The VALUES clause uses two format strings, each numbering its placeholders from {0}.
            // The first takes seven values and the second takes three.
            var secondRecord = "VALUES({0}, " +
                               "{1}, " +
                               "{2}, " +
                               "{3}, " +
                               "{4}, " +
                               "{5}, " +
                               "{6}, ";

            var lastRecord = "{0}, " +
                             "{1}, " +
                             "{2});";

            // group, customer and promo are read through .id, so all three must be set, and
            // barcode_value is trimmed unconditionally. expiry_date may be null, and then it is
            // written as NULL.
            var _record = (firstrecord + string.Format(secondRecord, model.id,
                               model.group.id,
                               model.customer.id,
                               StringExtension.QuotedStr(model.barcode_value.Trim(), "'", true), model.promo.id,
                               Convert.ToInt32(model.unlimited),
                               StringExtension.QuotedStr(model.expiry_date != null
                              ? model.expiry_date.Trim()
                              : null, "'", true) ?? "NULL")) +
                           string.Format(lastRecord, Convert.ToInt32(model.enabled),
                               Convert.ToInt32(model.deleted),
                               StringExtension.QuotedStr(UnixTimeStamp.ConvertFromUnixTimestampLocal(model.last_update).ToString(), "'", true));

            return ExecuteCommand(_record);
        }

        /// <summary>
        /// Поиск карты скидки
        /// </summary>
        public RetailCardSearch[] SearchRetailCard(string _search)
        {
            // Null, blank and one-character input are rejected before trimming, so the length test
            // counts surrounding spaces. For example, " a" passes with length 2 and then searches
            // for "a".
            if (string.IsNullOrWhiteSpace(_search)) return null;
            if (_search.Length < 2) return null;
            _search = _search.Trim();

            var search_text = "";

            // The barcode must match exactly, and upper-casing both sides makes the comparison
            // ignore case. Phone, promo name and customer name are substring matches with like,
            // which is case-sensitive in PostgreSQL. For example, input abc finds barcode ABC, or
            // any name containing abc.
            search_text = "(upper(rc.barcode_value) = '" + EscapeSqlLiteral(_search.ToUpper()) + "') " +
                          "or (r.main_phone like '%" + EscapeSqlLiteral(_search) + "%') " +
                          "or (promos.promo_name like '%" + EscapeSqlLiteral(_search) + "%') or (r.full_name like '%" + EscapeSqlLiteral(_search) + "%')";

            // Customers are joined on both id and group_id. Promo names come through a left join,
            // so cards whose promo has no settings row still appear, with a null promo_name.
            // Results are sorted by customer name.
            var data = GetDataTable(
                "SELECT rc.id, rc.promo_id, promos.promo_name, r.id AS customer_id, r.full_name AS customer_name, r.main_phone AS customer_phone, r.phones AS customer_phones, rc.barcode_value, rc.enabled, rc.unlimited, rc.expiry_date " +
                "FROM retail_cards rc " +
                "INNER JOIN retail_ r ON r.id = rc.customer_id AND r.group_id = rc.group_id " +
                "LEFT JOIN " +
                    "(SELECT ps.id AS promo_id, p.\"id\" AS promo_card_id, ps.\"name\" AS promo_name FROM cash_desk.promo p INNER JOIN cash_desk.pr_settings ps ON ps.id = p.promo_id) promos ON promos.promo_card_id = rc.promo_id " +
                "WHERE " + search_text + " ORDER BY customer_name;");
            if (ErrorNo > 0) return null;
            if (data == null) return null;

            var list = new List<RetailCardSearch>();
            foreach (DataRow row in data.Rows)
            {
                // Each Field<T> type must match its column exactly, or Field<T> throws. Ids are
                // long, and enabled and unlimited are read as short and then converted to bool.
                var _Rcustomer = new RetailCustomerSearch
                {
                    id = row.Field<long>("customer_id"),
                    main_phone = row.Field<string>("customer_phone"),
                    full_name = row.Field<string>("customer_name"),
                    phones = row.Field<string>("customer_phones"),
                };
                var model = new RetailCardSearch
                {
                    id = row.Field<long>("id"),
                    customer = _Rcustomer,
                    promo_id = row.Field<long>("promo_id"),
                    promo_name = row.Field<string>("promo_name"),
                    barcode_value = row.Field<string>("barcode_value"),
                    enabled = Convert.ToBoolean(row.Field<short>("enabled")),
                    unlimited = Convert.ToBoolean(row.Field<short>("unlimited"))
                };
                // expiry_date is read only for limited cards, as yyyy-MM-dd text. Unlimited cards
                // leave it unset, so a null expiry on them is never read.
                if (!model.unlimited)
                {
                    model.expiry_date = row.Field<DateTime>("expiry_date").ToString("yyyy-MM-dd");
                }
                list.Add(model);
            }

            return list.ToArray();
        }

        public RetailCard GetRetailCard_ByBarcode(string _card_barcode)
        {
            // Trims the barcode and compares it exactly and with case, unlike SearchRetailCard,
            // which upper-cases both sides.
            return GetRetailCard("rc.barcode_value = '" + EscapeSqlLiteral(_card_barcode.Trim()) + "'");
        }

        public RetailCard GetRetailCardById(long _card_id)
        {
            // The id is a number, so it is formatted into the condition without quotes.
            return GetRetailCard(string.Format("rc.id = {0}", _card_id));
        }

        /// <summary>
        /// Takes a ready-made WHERE condition from the two public lookups, requires exactly one
        /// matching card, and then rejects disabled or expired cards. Each failure returns null and
        /// leaves its reason in ErrorNo and ErrorDescription: 1009 when the row count is not one,
        /// and 3008 for a disabled or expired card.
        /// </summary>
        private RetailCard GetRetailCard(string data)
        {
            var _data = GetDataTable(
                "SELECT rc.id, r.id AS customer_id, r.is_birthday_today AS customer_is_birthday_today, r.full_name AS customer_name, r.main_phone AS customer_phone, rc.barcode_value, " +
                "rc.promo_id, rc.enabled, rc.is_expired " +
                "FROM retail_cards rc " +
                "INNER JOIN retail_ r ON r.id = rc.customer_id AND r.group_id = rc.group_id " +
                "WHERE " + data + "; ");

            if (ErrorNo > 0)
                return null;

            if (_data == null)
                return null;

            if (_data.Rows.Count != 1)
            {
                ErrorNo = 1009;
                ErrorDescription = "Карта со штрихкодом не найдена.";
                return null;
            }

            // is_birthday_today and is_expired are read as int, while enabled is read as short. If
            // a column type differs, Field<T> throws instead of returning null.
            var _customer = new RetailCustomer
            {
                id = _data.Rows[0].Field<long>("customer_id"),
                is_birthday_today = Convert.ToBoolean(_data.Rows[0].Field<int>("customer_is_birthday_today")),
                main_phone = _data.Rows[0].Field<string>("customer_phone"),
                full_name = _data.Rows[0].Field<string>("customer_name"),
            };

            var model = new RetailCard
            {
                id = _data.Rows[0].Field<long>("id"),
                customer = _customer,
                promo_id = _data.Rows[0].Field<long>("promo_id"),
                barcode_value = _data.Rows[0].Field<string>("barcode_value"),
                enabled = Convert.ToBoolean(_data.Rows[0].Field<short>("enabled")),
                is_expired = Convert.ToBoolean(_data.Rows[0].Field<int>("is_expired"))
            };

            // The disabled check runs before the expiry check, so a card that is both reports the
            // disabled message. Both checks use code 3032's sibling 3008.
            if (!model.enabled)
            {
                ErrorNo = 3008;
                ErrorDescription = "Б/К не активна.";
                return null;
            }

            if (model.is_expired)
            {
                ErrorNo = 3008;
                ErrorDescription = "Срок действия Б/К закончен.";
                return null;
            }
              
            return model;
        }

        /// <summary>
        /// Програмные карты
        /// </summary>
        public PromoCardProgram PromoCardPrograms_GetById(long _id)
        {
            // Looks up the promo by p.id, joins its settings and using type, and takes the weekday
            // flag only for the day value that sales.GetDay() returns. The left join makes
            // is_program_week_day null when that day has no row.
            var data = GetDataTable(
                "select ps.id, ps.\"name\", t.type_id, ps.\"type\" as subtype, ps.active, ps.has_stock, ps.not_started_date, ps.is_ended_date, ps.not_started_time, ps.is_ended_time, pr.is_program_week_day " +
                "from cash_desk.promo as p " +
                "inner join cash_desk.pr_settings as ps on ps.id = p.promo_id " +
                "inner join cash_desk.pr_using_types as t on t.\"uuid\" = ps.\"type\" " +
                string.Format("left join (select promo_id, is_program_week_day from cash_desk.pr_settings_weekday where weekday = {0}", sales.GetDay()) +
                ") as pr on pr.promo_id = ps.id " +
                string.Format("where p.\"id\" = {0};", _id));

            if (ErrorNo > 0)
                return null;

            if (data == null)
                return null;

            // Any count other than one, including no matching promo, sets 1009 and stops before
            // the flag checks.
            if (data.Rows.Count != 1)
            {
                ErrorNo = 1009;
                ErrorDescription = "Проверка пройдена, не найдены связанные данные.";
                return null;
            }

            var row = data.Rows[0];

            // active is stored as short and the other flags as bool. The weekday flag is read as
            // bool? because of the left join, and a missing row counts as false, so such a promo
            // fails the weekday check.
            var model = new PromoCardProgram
            {
                id = row.Field<long>("id"),
                name = row.Field<string>("name"),
                type_id = row.Field<long>("type_id"),
                subtype = row.Field<long>("subtype"),
                active = Convert.ToBoolean(row.Field<short>("active")),
                has_stock = row.Field<bool>("has_stock"),
                not_started_date = row.Field<bool>("not_started_date"),
                is_ended_date = row.Field<bool>("is_ended_date"),
                not_started_time = row.Field<bool>("not_started_time"),
                is_ended_time = row.Field<bool>("is_ended_time"),
                is_program_week_day = row.Field<bool?>("is_program_week_day") ?? false
            };

            // The checks run in a fixed order: active, stock, start date, end date, start time,
            // end time, weekday. The first failing one decides the outcome. Each check sets code
            // 3032 and a localized message in which {name_promo} is replaced by the promo name.
            if (!model.active)
            {
                ErrorNo = 3032;
                ErrorDescription = Languages.GetValue("Promo_not_active").Replace("{name_promo}", model.name);
                return null;
            }

            if (!model.has_stock)
            {
                ErrorNo = 3032;
                ErrorDescription = Languages.GetValue("Promo_not_has_stock").Replace("{name_promo}", model.name);
                return null;
            }

            if (model.not_started_date)
            {
                ErrorNo = 3032;
                ErrorDescription = Languages.GetValue("Promo_not_started_date").Replace("{name_promo}", model.name);
                return null;
            }

            if (model.is_ended_date)
            {
                ErrorNo = 3032;
                ErrorDescription = Languages.GetValue("Promo_is_ended_date").Replace("{name_promo}", model.name);
                return null;
            }

            if (model.not_started_time)
            {
                ErrorNo = 3032;
                ErrorDescription = Languages.GetValue("Promo_not_started_time").Replace("{name_promo}", model.name);
                return null;
            }

            if (model.is_ended_time)
            {
                ErrorNo = 3032;
                ErrorDescription = Languages.GetValue("Promo_is_ended_time").Replace("{name_promo}", model.name);
                return null;
            }

            if (!model.is_program_week_day)
            {
                ErrorNo = 3032;
                ErrorDescription = Languages.GetValue("Promo_not_weekday").Replace("{name_promo}", model.name);
                return null;
            }

            return model;
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; for
            // example, it's becomes it''s. A null input returns null, which string concatenation
            // places as nothing between the quotes.
            return value?.Replace("'", "''");
        }
    }
}
