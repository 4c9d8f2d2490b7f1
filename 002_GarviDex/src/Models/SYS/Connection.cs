/*
 * Holds configuration and message models for sessions, the remote API, the local database,
 * backups, syncing and update metadata. Most are plain property bags with defaults. WelvobexUpdate
 * is the exception: its version setter parses the string into a WelvobexUpdateVersion, and its
 * date setter refreshes a formatted copy.
 */
using System;
using System.IO;

namespace GarviDex.Models.SYS
{
    public class LoginIncomeParameters
    {
        public string device_name { set; get; }
    }

    public class LoginOutcomeParameters
    {
        public string session_id { set; get; }
    }

    public class LogoutIncomeParameters
    {
        public string session_id { set; get; }
    }

    public class ApiConnectionSettingModel
    {
        public string base_url { set; get; } = "https://api.pos.example";
        public string _login { set; get; }
        public string token { set; get; }
        public string user_name { set; get; }
        public string password { set; get; }
        public int timeout { set; get; } = 60;
        public int cash_request_timeout { set; get; } = 10;
        /// <summary>
        /// Milliseconds between session prolongs (frm_main's session timer).
        /// </summary>
        public int prolong_interval_mcs { set; get; } = 180000;
        /// <summary>
        /// Milliseconds between automatic syncs.
        /// </summary>
        public int interval_mcs { set; get; } = 5000;
        /// <summary>
        /// Automatic sync on or off.
        /// </summary>
        public bool auto { set; get; } = false;
    }

    public class LocalDbConnectionSettingModel
    {
        public string user_id { set; get; }
        public string password { set; get; }
        public string data_source { set; get; } = "127.0.0.1";
        /// <summary>
        /// port has no initializer, so it is 0 unless configured.
        /// </summary>
        public int port { set; get; }
        public string database { set; get; }
        public int connection_timeout { set; get; } = 20;
    }

    public class DbBackupSettingModel
    {
        /// <summary>
        /// Evaluated per instance from the working directory at creation time. With working
        /// directory C:\App\bin the default is C:\App\Backup; at a drive root GetParent returns
        /// null and the path becomes just \Backup.
        /// </summary>
        public string path { set; get; } = Directory.GetParent(Environment.CurrentDirectory) + "\\Backup";
        /// <summary>
        /// Defaults to one hour.
        /// </summary>
        public TimeSpan interval { set; get; } = new TimeSpan(1, 0, 0);
        public bool auto_backup { set; get; } = true;
    }

    /// <summary>
    /// None of the sections is initialized, so each stays null until assigned.
    /// </summary>
    public class ConnectionSettingModel
    {
        public ApiConnectionSettingModel api { set; get; }
        public LocalDbConnectionSettingModel local_db { set; get; }
        public DbBackupSettingModel db_backup { set; get; }
    }

    public class SyncSettingModel
    {
        public bool AutoSync { set; get; } = false;

        /// <summary>
        /// Shares the 5000 default with ApiConnectionSettingModel.interval_mcs, but the two are
        /// separate properties and nothing here keeps them in step.
        /// </summary>
        public int SyncInterval { set; get; } = 5000;

        public int LogCount { set; get; } = 100;

        public int QueryLimit { set; get; } = 50;

        public bool DownloadItemImage { set; get; } = false;
    }

    public class WelvobexUpdateVersion
    {
        public int major { set; get; }
        public int minor { set; get; }
        public int build { set; get; }
        
        public Version version { set; get; }

        /// <summary>
        /// Reads the first six characters as three two-digit fields: "010203" gives 1, 2, 3 and
        /// Version 1.2.3, and characters past the sixth are ignored. Shorter input makes Substring
        /// throw ArgumentOutOfRangeException, and non-digits make Convert.ToInt32 throw
        /// FormatException. Null or blank input leaves the numbers at 0 and version null.
        /// </summary>
        public WelvobexUpdateVersion(string version_str)
        {
            if (!string.IsNullOrWhiteSpace(version_str))
            {
                major = Convert.ToInt32(version_str.Substring(0, 2));
                minor = Convert.ToInt32(version_str.Substring(2, 2));
                build = Convert.ToInt32(version_str.Substring(4, 2));
                
                version = new Version(major, minor, build);
            }
        }

        public override string ToString()
        {
            // Formats three components, so Version 1.2.3 prints as "1.2.3".
            return version.ToString(3);
        }
    }

    public class WelvobexUpdate
    {
        private string Fversion;
        public string version
        {
            get => Fversion;
            set
            {
                Fversion = value;
                // Every assignment re-parses, so ver_ follows the latest version string and any
                // parse exception surfaces from this setter.
                ver_ = new WelvobexUpdateVersion(version);
            }
        }

        public WelvobexUpdateVersion ver_ { set; get; }

        private DateTime Fdate;
        public DateTime date
        {
            set 
            { 
                Fdate = value;
                // date_str uses the current culture's short date pattern; assigning date_str
                // directly afterwards overrides it until date is set again.
                date_str = value.ToShortDateString();
            }
            get => Fdate;
        }

        public string date_str { set; get; }
        public string url { set; get; }
        public string comment { set; get; }
    }

    public class WelvobexVersion
    {
        public string version { set; get; }
    }
}
