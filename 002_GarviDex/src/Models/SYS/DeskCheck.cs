/*
 * Holds the data-only types used around a desk check: a request carrying credentials, identifiers,
 * a version and a payload, a response whose status is sent as an enum name, and small holders for
 * sync results, desk counters, serial details and key or id pairs. Every property only reads or
 * writes its private backing field, with no checks, so any value, including null, passes through
 * unchanged.
 */
namespace GarviDex.Models.SYS
{
    public class DeskCheck_RequestModel
    {
        string __token;
        string __api_login;
        string __sn; //serial number
        string __sn2; //serial number
        string __ver; //version
        /// <summary>
        /// The payload is a plain string, so any structure inside it is up to whoever builds or
        /// reads the request.
        /// </summary>
        string __data;

        public string token { get { return __token; } set { __token = value; } }
        public string api_login { get { return __api_login; } set { __api_login = value; } }
        public string sn { get { return __sn; } set { __sn = value; } }
        public string sn2 { get { return __sn2; } set { __sn2 = value; } }
        public string ver { get { return __ver; } set { __ver = value; } }
        public string data { get { return __data; } set { __data = value; } }
    }

    public class DeskCheck_ResponseModel
    {
        DeskStatus __status;
        object __data;

        /// <summary>
        /// StringEnumConverter makes Newtonsoft.Json write status as the member name instead of its
        /// number, and accept that name when reading.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public DeskStatus status { get { return __status; } set { __status = value; } }
        /// <summary>
        /// Because this is typed as object, after Newtonsoft.Json reads a response it holds
        /// whatever JSON value arrived, such as a JObject, a JArray or a primitive.
        /// </summary>
        public object data { get { return __data; } set { __data = value; } }
    }

    public class DeskSyncInfo
    {
        /// <summary>
        /// If this is never set, it stays DateTime.MinValue, the default for the struct.
        /// </summary>
        private System.DateTime __last_sync;
        public System.DateTime last_sync { get { return __last_sync; } set { __last_sync = value; } }

        private bool __success = false;
        public bool success { get { return __success; } set { __success = value; } }
    }
    public class DeskInfoForSync
    {
        private int __desk_status_error_ = 0;
        public int desk_status_error_ { get { return __desk_status_error_; } set { __desk_status_error_ = value; } }

        private bool __first_desk_checked_ = false;
        public bool first_desk_checked_ { get { return __first_desk_checked_; } set { __first_desk_checked_ = value; } }
    }

    public class SN_Model
    {
        string __sn;
        string __sn2;
        Key_Value_Pair[] __details;
        public string sn { get { return __sn; } set { __sn = value; } }
        public string sn2 { get { return __sn2; } set { __sn2 = value; } }
        public Key_Value_Pair[] details { get { return __details; } set { __details = value; } }
    }

    public class Key_Value_Pair
    {
        string __key;
        string __value;
        public string key { get { return __key; } set { __key = value; } }
        public string value { get { return __value; } set { __value = value; } }
    }

    public class Id_Value_Pair
    {
        long __id;
        string __value;
        public long id { get { return __id; } set { __id = value; } }
        public string value { get { return __value; } set { __value = value; } }
    }
}
