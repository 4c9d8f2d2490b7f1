/*
 * Root settings object that holds the local database connection section.
 */
using Newtonsoft.Json;

namespace SybeTo.Models.SYS
{
    public class ConnectionSettingModel
    {
        public LocalDbConnectionSettingModel local_db { get; set; }
    }
}
