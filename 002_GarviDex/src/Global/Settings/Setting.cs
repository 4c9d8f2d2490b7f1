/*
 * Keeps the application's settings in process-wide static fields that any code can read or
 * replace. The two .sett file paths are fixed when the class is first used, from the working
 * directory at that moment. The nested Session class and the api property forward to
 * Settings.Session and to the current connection, so they share that state rather than copying it.
 * UpdateServerUrl rewrites update addresses from the app config.
 */
using System;
using System.Configuration;
using DevExpress.XtraEditors;
using GarviDex.Models;
using GarviDex.Models.SYS;

namespace GarviDex.Global.Settings
{
    static class Setting
    {
        /// <summary>
        /// The working directory can differ from the executable's folder, for example when the
        /// program is started from a shortcut with another start-in folder.
        /// </summary>
        static string current_dir = System.IO.Directory.GetCurrentDirectory();
        public static readonly string path_connection = current_dir + @"\settings_connection.sett";
        public static readonly string path_synchronization = current_dir + @"\settings_synchronization.sett";


        private static ConnectionSettingModel _connection;
        private static SyncSettingModel _synchronization;

        private static long _cash_server_id;
        private static string _tcp_host;
        private static int _tcp_port;
        private static SN_Model _sn;

        public static ConnectionSettingModel connection 
        { 
            get
            {
                return _connection;
            }
            set
            {
                _connection = value;
            }
        }

        /// <summary>
        /// Writes the same field as the connection property; these methods are alternative
        /// accessors to it.
        /// </summary>
        public static void SetConnection(ConnectionSettingModel _connection)
        {
            connection = _connection;
        }
        public static ConnectionSettingModel GetConnection()
        {
            return connection;
        }

        public static SyncSettingModel synchronization
        {
            get
            {
                return _synchronization;
            }
            set
            {
                _synchronization = value;
            }
        }

        public static long cash_server_id
        {
            get
            {
                return _cash_server_id;
            }
            set
            {
                _cash_server_id = value;
            }
        }

        public static string tcp_host
        {
            get
            {
                return _tcp_host;
            }
            set
            {
                _tcp_host = value;
            }
        }
        public static int tcp_port
        {
            get
            {
                return _tcp_port;
            }
            set
            {
                _tcp_port = value;
            }
        }

        public static SN_Model app_serial_number
        {
            get
            {
                return _sn;
            }
            set
            {
                _sn = value;
            }
        }

        /// <summary>
        /// The API block of the current connection settings.
        /// </summary>
        public static ApiConnectionSettingModel api { get => connection?.api; set => connection.api = value; }

        /// <summary>
        /// The session under the name ApiConnect uses: forwards to Settings.Session.
        /// </summary>
        public static class Session
        {
            public static string ID { get => Settings.Session.ID; set => Settings.Session.ID = value; }
        }

        /// <summary>
        /// The config's update_server setting replaces the scheme and host of an update address;
        /// blank keeps the address as written.
        /// </summary>
        public static string UpdateServerUrl(string url)
        {
            // Example: update_server set to S/ and a url whose path is /app/v.zip?x=1 gives
            // S/app/v.zip?x=1 after the trailing slash is trimmed; the url's scheme, host and port
            // are dropped.
            var server = ConfigurationManager.AppSettings["update_server"];
            if (string.IsNullOrWhiteSpace(server))
                return url;
            // new Uri throws for a relative or malformed url, but only when update_server is set,
            // since a blank setting returns before parsing.
            return server.TrimEnd('/') + new Uri(url).PathAndQuery;
        }
        
    }
}
