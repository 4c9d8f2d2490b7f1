/*
 * Models for tills connected to the hub. TCPOperatingCashConnected keeps a till's register id,
 * app, status and version. Setting the integer pos_version also fills pos_version2 with dotted
 * text and _ver with a Version. CommandClass aims a Command at one pos_id. ClientInfo keeps the
 * version as a raw int.
 */
using System;

namespace GarviDex.Models.WelvobexHub
{
    public class CommandClass
    {
        public long pos_id { get; set; }
        public Command command { get; set; }
    }

    public class TCPOperatingCashConnected
    {
        private const string PosVersionFormat = "D6";

        private int _pos_version;

        public long operating_cash_id { get; set; }
        public int pos_version
        {
            get => _pos_version;
            // Only this setter refreshes the derived fields; assigning pos_version2 or _ver
            // directly leaves pos_version as it was.
            set
            {
                _pos_version = value;
                pos_version2 = _version(value);
            }
        }

        /// <summary>
        /// "D6" left-pads to six digits, so 10203 gives "010203", then 1.2.3. Longer numbers use
        /// only their first six digits: 1234567 gives 12.34.56.
        /// </summary>
        private string _version(int pos_version)
        {
            string text = pos_version.ToString(PosVersionFormat);
            string majorText = text.Substring(0, 2);
            string minorText = text.Substring(2, 2);
            string buildText = text.Substring(4, 2);

            if (!int.TryParse(majorText, out int major))
                return string.Empty;
            if (!int.TryParse(minorText, out int minor))
                return string.Empty;
            if (!int.TryParse(buildText, out int build))
                return string.Empty;

            Version version = new Version(major, minor, build);
            _ver = version;
            return version.ToString(3);
        }

        public string pos_version2 { get; set; }
        public Version _ver { get; set; }
        public App app { get; set; }
        public ClientStatus status { get; set; }
        public DateTime last_update { get; set; }
        /// <summary>
        /// Address of the till; the hub is not told it, so it stays empty.
        /// </summary>
        public string ip { get; set; }
        /// <summary>
        /// The till as the update check names it: by its register id.
        /// </summary>
        public CheckNumberOrder CheckNumberOrder => new CheckNumberOrder { cash_serial = operating_cash_id.ToString() };
    }

    public class CheckNumberOrder
    {
        public string cash_serial { get; set; }
    }

    public class ClientInfo
    {
        public long id { get; set; }
        public ClientStatus status { get; set; }
        public int version { get; set; }
        public App app { get; set; }
    }
}
