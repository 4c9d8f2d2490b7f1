/*
 * Describes an update entry. Its version string is parsed into numeric parts and a System.Version,
 * and its date is also kept as short text. Both derived values are refreshed by the property
 * setters.
 */
using System;

namespace SybeTo.Models.WelvobexUpdates
{
    public class WelvobexUpdateVersion
    {
        public int major { get; set; }
        public int minor { get; set; }
        public int build { get; set; }
        public Version version { get; set; }

        public WelvobexUpdateVersion(string version_str)
        {
            if (!string.IsNullOrWhiteSpace(version_str))
            {
                // The string needs at least six characters, taken as three two-digit parts. For
                // example, "010203" gives major 1, minor 2, build 3 and Version 1.2.3. A shorter
                // string makes Substring throw, and non-digit text makes Convert throw. A blank or
                // null string leaves all parts at 0 and version null.
                this.major = Convert.ToInt32(version_str.Substring(0, 2));
                this.minor = Convert.ToInt32(version_str.Substring(2, 2));
                this.build = Convert.ToInt32(version_str.Substring(4, 2));
                this.version = new Version(this.major, this.minor, this.build);
            }
        }
        public override string ToString()
        {
            // ToString(3) prints major.minor.build. It relies on version being set, which only
            // happens for a non-blank version string.
            return version.ToString(3);
        }
    }

    public class WelvobexUpdate
    {
        private string _version;
        public string version
        {
            get { return _version; }
            set
            {
                _version = value;
                // Every assignment builds a new WelvobexUpdateVersion, so any parsing exception
                // surfaces here.
                ver_ = new WelvobexUpdateVersion(version);
            }
        }
        public WelvobexUpdateVersion ver_ { get; set; }

        private DateTime _date;
        public DateTime date
        {
            get { return _date; }
            set
            {
                _date = value;
                // The text form follows the current culture's short date pattern.
                date_str = value.ToShortDateString();
            }
        }
        public string date_str { get; set; }

        public string url { get; set; }

        public string comment { get; set; }
    }
}
