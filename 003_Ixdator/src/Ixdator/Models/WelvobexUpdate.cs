/*
 * Models the version record from the update server. Setting WelvobexUpdate.version builds ver_,
 * and setting date fills date_str, so JSON deserialization fills these derived fields through the
 * setters. WelvobexUpdateVersion reads a six-digit string as three two-digit parts.
 */
using System;

namespace Ixdator.Models
{
    public class WelvobexUpdateVersion
    {
        public int major { get; set; } = 0;
        public int minor { get; set; } = 0;
        public int build { get; set; } = 0;
        public Version version { get; set; }
        /// <summary>
        /// For example, '010203' gives major 1, minor 2, build 3 and a Version of 1.2.3. A blank
        /// string leaves every part at 0 and version null, and a string shorter than six characters
        /// throws.
        /// </summary>
        public WelvobexUpdateVersion(string version_str)
        {
            if (string.IsNullOrWhiteSpace(version_str))
                return;
            major = Convert.ToInt32(version_str.Substring(0, 2));
            minor = Convert.ToInt32(version_str.Substring(2, 2));
            build = Convert.ToInt32(version_str.Substring(4, 2));
            version = new Version(major, minor, build);
        }

        /// <summary>
        /// Formats as major.minor.build, so it needs version to be set, which only happens with
        /// non-blank input.
        /// </summary>
        public override string ToString()
        {
            return version.ToString(3);
        }
    }
    public class WelvobexUpdate
    {
        public string version
        {
            get
            {
                return Fversion;
            }
            set
            {
                Fversion = value;
                ver_ = new WelvobexUpdateVersion(version);
            }
        }
        string Fversion;
        public WelvobexUpdateVersion ver_ { get; set; }
        public DateTime date
        {
            get
            {
                return Fdate;
            }
            set
            {
                Fdate = value;
                date_str = value.ToShortDateString();
            }
        }
        DateTime Fdate;
        public string date_str { get; set; }
        public string url { get; set; }
        public string comment { get; set; }
    }
    public class WelvobexVersion
    {
        public string version { get; set; }
    }
}
