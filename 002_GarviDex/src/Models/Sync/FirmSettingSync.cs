/*
 * Holds firm settings as key and value strings with a last_update number, and a request shape that
 * pairs a cash server id with a last_update value.
 */
namespace GarviDex.Models.Sync
{
    public class FirmSettingSync
    {
        string __key;
        string __value;
        /// <summary>
        /// last_update is a plain long; nothing here fixes its unit or origin.
        /// </summary>
        long __last_update;
        public string key { get { return __key; } set { __key = value; } }
        public string value { get { return __value; } set { __value = value; } }
        public long last_update { get { return __last_update; } set { __last_update = value; } }
    }

    public class FirmSettingSyncGet
    {
        long __cash_server_id;
        long __last_update;
        public long cash_server_id { get { return __cash_server_id; } set { __cash_server_id = value; } }
        public long last_update { get { return __last_update; } set { __last_update = value; } }
    }
}
