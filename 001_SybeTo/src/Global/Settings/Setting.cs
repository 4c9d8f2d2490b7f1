/*
 * Holds process-wide configuration: file paths built from the entry assembly's folder, fixed names
 * and constants, and static slots for connection, server, firm, cash, device and serial-number
 * settings. The paths are computed once, during static initialization, and do not change
 * afterwards. The settable slots start null until other code assigns them. data_sync_status
 * derives its flag from cash_settings on every read, and UpdateServerUrl rewrites an address using
 * the application's config file.
 */
using SybeTo.Models.Retail;
using SybeTo.Models.SYS;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace SybeTo.Global.Settings
{
    public static class Setting
    {
        /// <summary>
        /// Static field initializers run in textual order, so this must stay above the path fields
        /// that read current_dir; moved below them, it would still be null and each path would be
        /// only a backslash and a file name.
        /// </summary>
        private static readonly string _current_dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        public static string current_dir
        {
            get
            {
                return _current_dir;
            }
        }
        /// <summary>
        /// Joined with a literal backslash rather than Path.Combine, so these paths use Windows
        /// separators.
        /// </summary>
        public static readonly string path_connection = current_dir + @"\connection.json";

        private static readonly string _path_device_manegement = (current_dir + @"\device_management.json");
        public static string path_device_manegement
        {
            get
            {
                return _path_device_manegement;
            }
        }
        public static readonly string path_cash_sett = current_dir + @"\cash_settings.json";
        /// <summary>
        /// A public const, so referencing assemblies copy the value into their own code when they
        /// are built.
        /// </summary>
        public const int database_required_version = 133;

        private static readonly string _regosvcr_process_name = "WelvobexService";
        public static string regosvcr_process_name
        {
            get
            {
                return _regosvcr_process_name;
            }
        }

        private static readonly string _regoscs_process_name = "GarviDex";

        public static string regoscs_process_name
        {
            get
            {
                return _regoscs_process_name;
            }
        }

        private static ConnectionSettingModel _connection = null;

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

        private static Dictionary<string, string> _server_settings = null;
        public static Dictionary<string, string> server_settings
        {
            get
            {
                return _server_settings;
            }
            set
            {
                _server_settings = value;
            }
        }

        private static Dictionary<string, string> _firm_setting = null;
        public static Dictionary<string, string> firm_setting
        {
            get
            {
                return _firm_setting;
            }
            set
            {
                _firm_setting = value;
            }
        }

        private static CashSettingModel _cash_settings = null;
        public static CashSettingModel cash_settings
        {
            get
            {
                return _cash_settings;
            }

            set
            {
                _cash_settings = value;
            }
        }

        private static DeviceManagementModel _device_management = null;

        public static DeviceManagementModel device_management
        {
            get
            {
                return _device_management;
            }

            set
            {
                _device_management = value;
            }
        }

        private static SN_Model _app_serial_number = null;

        /// <summary>
        /// Whether new rows are marked for the bridge's sync: the cash setting AllowSync.
        /// </summary>
        /// <summary>
        /// Decimal places of quantities, prices and sums on the sale screen.
        /// </summary>
        public static class config
        {
            public const int decimal_point_format_qty = 3;
            public const int decimal_point_format_amt = 2;
            public const int decimal_point_format_sum_amt = 2;
        }

        public static class data_sync_status
        {
            /// <summary>
            /// Evaluated on each read rather than stored, so it follows whatever cash_settings
            /// holds at that moment and is false while cash_settings is null.
            /// </summary>
            public static bool sync => cash_settings != null && cash_settings.AllowSync;
        }

        public static SN_Model app_serial_number
        {
            get { return _app_serial_number; }
            set { _app_serial_number = value; }
        }

        /// <summary>
        /// The config's update_server setting replaces the scheme and host of an update address;
        /// blank keeps the address as written.
        /// </summary>
        public static string UpdateServerUrl(string url)
        {
            // A missing key gives null, which the blank check treats the same as an empty value.
            var server = ConfigurationManager.AppSettings["update_server"];
            if (string.IsNullOrWhiteSpace(server))
                return url;
            // PathAndQuery always begins with a slash, so trimming the setting's trailing slashes
            // avoids a double slash at the join. The url's scheme, host, port and fragment are
            // dropped, while its path and query are kept. Only this branch parses url, so a
            // relative or malformed url throws UriFormatException only when the setting is
            // present.
            return server.TrimEnd('/') + new Uri(url).PathAndQuery;
        }
    }
}
