/*
 * Response with a status, serialized by enum member name rather than number, and untyped data.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.SYS
{
    public class DeskCheck_ResponseModel
    {
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public DeskStatus status { get; set; }
        public object data { get; set; }
    }
}
