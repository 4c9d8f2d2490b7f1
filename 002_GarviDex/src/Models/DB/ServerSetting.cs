namespace GarviDex.Models.DB
{
    /// <summary>
    /// Row of server_setting (key_, value_).
    /// </summary>
    public static class ServerSetting
    {
        /// <summary>
        /// Keys of server_setting rows the program reads and writes.
        /// </summary>
        public static class Key
        {
            /// <summary>
            /// The API login the desk check compares with the connection settings (DeskPersistent).
            /// </summary>
            public const string api_login = "api_login";
        }
    }
}
