/*
 * Defines the result and error shapes returned to callers. Error turns a numeric code plus
 * optional detail into a fixed description, and ErrorResult carries the same pair as settable
 * properties. ApiResult and SingleArrayOffsettedResult wrap an ok flag with an untyped payload,
 * the latter adding paging fields. Update, Insert and Insert_uuid each hold the single value that
 * an update or insert reports. Error and ErrorResult both render as "FAILED :<code>
 * <description>".
 */
using System;
using System.Collections.Generic;

namespace GarviDex.Models
{
    public class Error
    {
        private readonly int _erCode;
        private readonly string _description;

        /// <summary>
        /// The parameter shadows the field of the same name, so inside this constructor the bare
        /// name _description is always the caller's text and only this._description reaches the
        /// field.
        /// </summary>
        public Error(Int32 erCode, string _description = "")
        {
            // The table is rebuilt on every construction because many entries embed the caller's
            // text. Entries differ in what they do with it: append it to a fixed message, drop it
            // for a fixed message, use it alone, or map to an empty string that discards it.
            Dictionary<int, string> errors = new Dictionary<int, string>
            {
                {  1000, Errors.WRONG_CREDENTIAL_STR + _description},
                {  1001, Errors.AUTHORIZATION_EXPIRED_STR + _description},
                {  1002, Errors.TOKEN_EXPIRED_STR + _description},
                {  1003, Errors.CURSOR_DATABASE_STR},
                {  1004, Errors.INVALID_FUNTION_PARAMS_STR},
                {  1005, Errors.SQL_QUERY_STR + _description},
                {  1006, Errors.EXCEPTION_ERROR_STR + _description},
                {  1007, Errors.INVALID_OPERATION_STR + _description},

                {  2000, Errors.USER_ACCESS_ERROR_STR + _description},
                {  2001, Errors.NO_DATA_FIELD_STR + _description},
                {  2002, Errors.NULL_VALUE_COLUMNS_STR + _description},
                {  2003, ""},
                {  2004, Errors.NEED_UNIQUE_VALUE_STR + _description},
                {  2005, _description},
                {  2006, _description},
                {  2007, Errors.INVALID_EMAIL_OR_PHONE_STR},
                {  2008, Errors.ALREADY_REGISTERED_STR},
                {  2009, Errors.INACTIVATE_STR + _description},
                {  2010, Errors.ALREADY_USED_STR},
                {  2011, ""},

                {  3000, Errors.DATABASE_ERROR_STR + _description},
                {  3001, Errors.REFERENCE_ERROR_STR + _description},
                {  3002, _description},
                {  3003, _description},
                {  3004, _description},
                {  3006, ""},

                {  4000, _description},
                {  4001, ""},
                {  4002, Errors.NO_RESULT_STR},
                {  4003, Errors.NOT_ALLOWED_STR},
                {  4004, Errors.ALREADY_DELETED_STR},
                {  4005, Errors.NOT_ALLOWED_GUEST_STR},
                {  4006, Errors.NOT_ALLOWED_STATUS_STR},
                {  4007, ""},

                {  5000, Errors.BLUETOOTH_ERROR_STR + _description},
                {  5001, Errors.INVALID_REFERENCE_STR + _description},
                {  5002, Errors. INVALID_BARCODE_STR + _description},
                {  5003, ""},
                {  5004, Errors.NOT_ALLOWED_DELETE_STR + _description},
                {  5005, Errors.NOT_SUPPORTED_PAYMENT_STR + _description},
                {  5006, Errors.INVALID_PAYMENT_INFORM_STR + _description},

                {  6000, Errors.INVALID_AUTH_CODE_STR + _description},
                {  6001, Errors.PRINTER_ERROR_STR + _description },
                {  6002, Errors.INVALID_AMOUNT_STR + _description },
                {  6003, _description},

                {  7000, _description},
                {  7001, _description},
                {  7002, _description},
                {  7003, _description},

                {  9999, ""}
            };

            this._erCode = erCode;
            // Known codes take the mapped text, so Error(1005, "x") yields Errors.SQL_QUERY_STR +
            // "x" while Error(2003, "x") yields an empty description.
            if (errors.ContainsKey(erCode))
            {
                this._description = errors[erCode];
                return;
            }

            // Codes absent from the table, such as 3005 or 8000, keep the caller's text unchanged,
            // so Error(8000, "boom") has description "boom".
            this._description = _description;
        }

        public int error
        {
            get { return _erCode; }
        }

        public string description
        {
            get { return _description; }
        }

        public override string ToString()
        {
            // For example, Error(2005, "boom") prints "FAILED :2005 boom"; an empty description
            // still leaves the trailing space after the code.
            return string.Format("FAILED :{0} {1}", this.error, this.description);
        }
    }

    /// <summary>
    /// Pairs a success flag, false until set, with a result object, null until set; nothing here
    /// checks that the two agree.
    /// </summary>
    public class ApiResult
    {
        private bool _ok = false;

        private object _result = null;

        public bool ok
        {
            set { _ok = value; }
            get { return _ok; }
        }

        public object result
        {
            set { _result = value; }
            get { return _result; }
        }
    }

    /// <summary>
    /// row_affected defaults to 0, so an Update that was never filled reports no rows affected.
    /// </summary>
    public class Update
    {
        private long _row_affected = 0;

        public long row_affected
        {
            set { _row_affected = value; }
            get { return _row_affected; }
        }
    }

    /// <summary>
    /// new_id defaults to 0 until the caller assigns the inserted id.
    /// </summary>
    public class Insert
    {
        private long _new_id = 0;

        public long new_id
        {
            set { _new_id = value; }
            get { return _new_id; }
        }
    }

    /// <summary>
    /// new_uuid stays null until assigned.
    /// </summary>
    public class Insert_uuid
    {
        private string _new_uuid;

        public string new_uuid
        {
            set { _new_uuid = value; }
            get { return _new_uuid; }
        }
    }

    /// <summary>
    /// Settable counterpart of Error: values are stored exactly as given, with no lookup in Error's
    /// code table, so the description is whatever the setter received.
    /// </summary>
    public class ErrorResult
    {
        private int _error;
        private string _description;

        public int error
        {
            get { return _error; }
            set { _error = value; }
        }

        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        public override string ToString()
        {
            return string.Format("FAILED :{0} {1}", this.error, this.description);
        }
    }

    /// <summary>
    /// Adds paging fields to the ApiResult shape. next_offset and total start at 0 and are never
    /// derived from result here, so whoever fills the object must set all of them together.
    /// </summary>
    public class SingleArrayOffsettedResult
    {
        private bool _ok = false;
        private object _result = null;
        private int _next_offset = 0;
        private long _total = 0;

        public bool ok
        {
            set { _ok = value; }
            get { return _ok; }
        }

        public object result
        {
            set { _result = value; }
            get { return _result; }
        }

        public int next_offset
        {
            set { _next_offset = value; }
            get { return _next_offset; }
        }

        public long total
        {
            set { _total = value; }
            get { return _total; }
        }
    }
}
