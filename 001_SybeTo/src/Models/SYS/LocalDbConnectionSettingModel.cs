/*
 * Local database connection parameters. The host, port, database path and timeout keep their
 * defaults until values are assigned, while the user and password start null.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.SYS
{
    public class LocalDbConnectionSettingModel
    {
        public string user_id { get; set; }
        public string password { get; set; }
        public string data_source { get; set; } = "localhost";
        public int port { get; set; } = 3050;
        public string database { get; set; } = @"C:\WelvobexData\WELVOBEX.FDB";
        public int connection_timeout { get; set; } = 5;
    }
}
