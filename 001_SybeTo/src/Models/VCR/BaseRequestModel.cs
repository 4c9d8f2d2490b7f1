/*
 * Holds the fields of an outgoing request message that is serialized with Newtonsoft.Json. These
 * are an id, an auth token, a method name, a parameters object and a protocol version string, each
 * a plain get/set property over a private field.
 */
using StringTables;

namespace SybeTo.Models.VCR
{
    public class BaseRequestModel
    {
        private long requestId;
        private string authToken;
        private string methodName;
        private object requestParameters;
        private string jsonRpcVersion;

        public long id
        {
            get
            {
                return requestId;
            }

            set
            {
                requestId = value;
            }
        }

        public string auth
        {
            get
            {
                return authToken;
            }

            set
            {
                authToken = value;
            }
        }

        public string method
        {
            get
            {
                return methodName;
            }

            set
            {
                methodName = value;
            }
        }

        /// <summary>
        /// The JSON key is renamed to "params" because params is a C# keyword and cannot serve as a
        /// plain property name. The value is typed object, so any shape the serializer can handle
        /// may be sent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("params")]
        public object parameters
        {
            get
            {
                return requestParameters;
            }

            set
            {
                requestParameters = value;
            }
        }

        public string jsonrpc
        {
            get
            {
                return jsonRpcVersion;
            }

            set
            {
                jsonRpcVersion = value;
            }
        }

        /// <summary>
        /// New requests start with id 1 and a preset version string, while auth, method and
        /// parameters stay null until the caller sets them.
        /// </summary>
        public BaseRequestModel()
        {
            requestId = 1L;
            jsonRpcVersion = StringLookup.IOvjMKAYsD0(1138027329 << 3 ^ 514208566);
        }
    }
}
