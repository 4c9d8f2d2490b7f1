/*
 * Request payload with a token, an API login, the sn, sn2 and ver strings, and a data string.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.SYS
{
    public class DeskCheck_RequestModel
    {
        public string token { get; set; }
        public string api_login { get; set; }
        public string sn { get; set; }
        public string sn2 { get; set; }
        public string ver { get; set; }
        public string data { get; set; }
    }
}
