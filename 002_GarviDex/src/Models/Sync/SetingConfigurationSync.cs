/*
 * Carries setting rows as key, value and description strings with a last_update number, plus a
 * request that holds only last_update.
 */
namespace GarviDex.Models.Sync
{
    public class SettingConfigurationSync
    {
        string __key;
        string __value;
        string __description;
        long __last_update;
        public string key { get { return __key; } set { __key = value; } }
        public string value { get { return __value; } set { __value = value; } }
        public string description { get { return __description; } set { __description = value; } }
        public long last_update { get { return __last_update; } set { __last_update = value; } }
        /// <summary>
        /// Fields the sync partials read and write for this row.
        /// </summary>
        public long config_id { get; set; }
        /// <summary>
        /// parameter_name and parameter_value are stored separately from key and value, so setting
        /// one pair leaves the other unchanged.
        /// </summary>
        public string parameter_name { get; set; }
        public string parameter_value { get; set; }
        public bool deleted { get; set; }
    }
    public class SettingConfigurationSyncGet
    {
        long __last_update;
        public long last_update { get { return __last_update; } set { __last_update = value; } }
    }
}
