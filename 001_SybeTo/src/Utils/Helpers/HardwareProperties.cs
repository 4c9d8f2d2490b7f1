/*
 * Gathers facts about the local Windows machine through Environment, WMI, and the network and
 * drive APIs. GetHardwareHash joins the processor count, operating-system and process bitness, the
 * machine name and the text from GetWmiInfo, which queries the processor object CPU0, then passes
 * the result to StringExtension.MD5Hash. GetSerialKeyStr builds a separate key from the first
 * processor's ID and a volume serial number, using GetProcessorId and GetVolumeSerial. The memory,
 * disk, OS and processor properties are plain static storage with no queries behind them.
 */
using System;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;

namespace SybeTo.Utils.Helpers
{
    static class HardwareProperties
    {
        private static long _free_memory_mb;
        private static long _total_memory_mb;
        private static long _free_space_disk_mb;
        private static long _total_size_disk_mb;
        private static string _os_name;
        private static string _arch_name;
        private static string _processor_id = "";

        public static long free_memory_mb
        {
            get
            {
                return _free_memory_mb;
            }
            set
            {
                _free_memory_mb = value;
            }
        }

        public static long total_memory_mb
        {
            get
            {
                return _total_memory_mb;
            }
            set
            {
                _total_memory_mb = value;
            }
        }

        public static long free_space_disk_mb
        {
            get
            {
                return _free_space_disk_mb;
            }
            set
            {
                _free_space_disk_mb = value;
            }
        }

        public static long total_size_disk_mb
        {
            get
            {
                return _total_size_disk_mb;
            }
            set
            {
                _total_size_disk_mb = value;
            }
        }

        public static string os_name
        {
            get
            {
                return _os_name;
            }
            set
            {
                _os_name = value;
            }
        }

        public static string arch_name
        {
            get
            {
                return _arch_name;
            }
            set
            {
                _arch_name = value;
            }
        }

        public static string processor_id
        {
            get
            {
                return _processor_id;
            }
            set
            {
                _processor_id = value;
            }
        }

        private static object GetMacAddress()
        {
            // Takes the first interface whose status is Up, in the order the system lists them;
            // with none up, the result is an empty string.
            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (n.OperationalStatus == OperationalStatus.Up)
                    return n.GetPhysicalAddress().ToString();
            }
            return "";
        }

        private static string GetSerialKeyStr(string drive)
        {
            // An empty drive means the first ready drive: for example, a root of C:\ becomes C
            // after the trim below. If no drive is ready, drive stays empty.
            if (drive == string.Empty)
            {
                foreach (DriveInfo d in DriveInfo.GetDrives())
                {
                    if (d.IsReady == true)
                    {
                        drive = d.RootDirectory.ToString();
                        break;
                    }
                }
            }
            // Drops the colon and backslash because GetVolumeSerial adds the colon back itself.
            if (drive.EndsWith(@":\"))
            {
                drive = drive.Substring(0, drive.Length - 2);
            }
            string volumeSerial = GetVolumeSerial(drive);
            string cpuID = GetProcessorId();

            // Needs a processor ID of at least 13 characters, or Substring throws. For a
            // 16-character ID c0 to c15, the key is c13 to c15, then c1 to c4, then the volume
            // serial, then c4 to c7, so c4 appears twice.
            string key_str = cpuID.Substring(13)
                + cpuID.Substring(1, 4)
                + volumeSerial
                + cpuID.Substring(4, 4);
            return key_str;
        }

        private static string GetVolumeSerial(string drive)
        {
            // The WMI path names the logical disk whose device ID is the drive letter plus a
            // colon; Get loads its properties before the indexer reads them.
            ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + drive + @":""");
            disk.Get();
            string volumeSerial = disk["VolumeSerialNumber"].ToString();
            disk.Dispose();
            return volumeSerial;
        }

        private static string GetProcessorId()
        {
            string cpuInfo = "";
            ManagementClass mc = new ManagementClass("win32_processor");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                // The first pass always sees an empty string, and the loop breaks right after it,
                // so only the first processor that WMI returns is read; with no processors, the
                // result stays empty.
                if (cpuInfo == "")
                {
                    //Get only the first CPU's ID 
                    cpuInfo = mo.Properties["processorID"].Value.ToString();
                    break;
                }
            }
            return cpuInfo;
        }

        private static string GetWmiInfo()
        {
            string str = string.Empty;
            ManagementScope ms = new ManagementScope(@"\\" + Environment.MachineName + @"\root\cimv2");
            ms.Connect();
            ManagementPath p = new ManagementPath(@"Win32_Processor.DeviceID=""CPU0""");
            ManagementObject o = new ManagementObject(ms, p, new ObjectGetOptions());
            foreach (PropertyData prop in o.Properties)
            {
                // If no property is named ProcessorId, str stays empty and the hash input ends
                // with a slash.
                if (prop.Name == "ProcessorId")
                    str = string.Format("Processor Id: {0}", prop.Value);
            }

            GetSerialKeyStr("");
            return str;
        }

        public static string GetComputerName()
        {
            return Environment.MachineName;
        }

        public static string GetHardwareHash()
        {
            // The booleans render as True or False, so the same machine gives a different hash
            // when the program runs as a 32-bit rather than a 64-bit process, or after the machine
            // is renamed.
            return StringExtension.MD5Hash(Environment.ProcessorCount.ToString() + "/" + Environment.Is64BitOperatingSystem + "/" + Environment.Is64BitProcess + "/" + Environment.MachineName + "/" + GetWmiInfo(), "");

        }
    }
}
