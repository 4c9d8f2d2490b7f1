/*
 * Builds a machine-bound serial number from hardware readings. Each private getter runs one WMI
 * query, appends chosen properties of every returned object, and falls back to the text "Unnone"
 * when the query returns nothing or anything inside its try throws. GetFruit calls all getters and
 * adds the working directory and machine name. It hashes two concatenations that differ only in
 * their last disk value, using an argument built from the key. Each hash is split into 8-character
 * groups prefixed by the key, and the resulting SN_Model is stored in Setting.app_serial_number
 * and returned.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using SybeTo.Global.Settings;
using SybeTo.Models.SYS;

namespace SybeTo
{
    public static class FruitPersistent
    {
        /// <summary>
        /// Returns the serial number of the motherboard.
        /// </summary>
        /// <returns></returns>
        static string GetMotherboard()
        {
            // Serial numbers of all baseboards are appended with no separator; if any SerialNumber
            // is null, ToString throws and the catch discards the partial text, so the result is
            // either the full concatenation or "Unnone".
            string result = "";
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("Select * From Win32_BaseBoard");
            try
            {
                ManagementObjectCollection moc = MOS.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        result += mo["SerialNumber"].ToString();
                    }
                }
                else
                {
                    //Empty collection - emulator
                    result = "Unnone";
                }
            }
            catch
            {
                result = "Unnone";
            }
            return result;
        }
        /// <summary>
        /// Processor Id
        /// </summary>
        /// <returns></returns>
        static string GetProcessorId()
        {
            string result = "";
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("Select * From Win32_Processor");

            try
            {
                ManagementObjectCollection moc = MOS.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        // ProcessorId is cast to a string array and joined with colons, then
                        // joined again with name and manufacturer; a processor with parts a and b
                        // gives "a:b:Name:Manufacturer", and entries of several processors follow
                        // each other without a separator.
                        string[] strMo = (string[])mo["ProcessorId"];
                        string strResult = String.Join(":", strMo);
                        var strName = mo["Name"].ToString();
                        var strManufacturer = mo["Manufacturer"].ToString();

                        result += String.Join(":", new string[] { strResult, strName, strManufacturer });
                    }
                }
                else
                {
                    //Empty collection - emulator
                    result = "Unnone";
                }
            }
            catch
            {
                result = "Unnone";
            }
            return result;
        }
        /// <summary>
        /// Returns the graphic boards
        /// </summary>
        /// <returns></returns>
        static string GetSystemDevices()
        {
            string result = "";
            // Unlike the other queries this one names the root\CIMV2 namespace explicitly; each
            // controller contributes "Name:PNPDeviceID".
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("root\\CIMV2", "Select * From Win32_VideoController");

            try
            {
                ManagementObjectCollection moc = MOS.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        result += mo["Name"].ToString() + ":" + mo["PNPDeviceID"].ToString();
                    }
                }
                else
                {
                    result = "Unnone";
                }
            }
            catch
            {
                result = "Unnone";
            }
            return result;
        }
        static string GetPhisicalDrive()
        {
            string result = "";
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("Select * From Win32_DiskDrive");

            try
            {
                ManagementObjectCollection moc = MOS.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        // Each disk adds "Name:SerialNumber" directly after the previous one, so
                        // the order in which disks are returned changes the string and therefore
                        // the hash.
                        result += mo["Name"].ToString() + ":" + mo["SerialNumber"].ToString();
                    }
                }
                else
                {
                    //Empty collection - emulator
                    result = "Unnone";
                }
            }
            catch
            {
                result = "Unnone";
            }
            return result;
        }
        static string GetDiskDrive()
        {
            string result = "";
            // The filter limits the result to the C: logical disk with a reported size; if there
            // is no such disk the empty collection gives "Unnone".
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("Select * From Win32_LogicalDisk Where Size IS NOT NULL AND DeviceID ='C:'");

            try
            {
                ManagementObjectCollection moc = MOS.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        result += mo["VolumeSerialNumber"].ToString();
                    }
                }
                else
                {
                    //Empty collection - emulator
                    result = "Unnone";
                }
            }
            catch
            {
                result = "Unnone";
            }
            return result;
        }
        static string GetDiskName()
        {
            string result = "";
            // Same query as GetDiskDrive but reads the volume Name; GetFruit uses this value only
            // for sn2 and the details list.
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("Select * From Win32_LogicalDisk Where Size IS NOT NULL AND DeviceID ='C:'");

            try
            {
                ManagementObjectCollection moc = MOS.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        result += mo["Name"].ToString();
                    }
                }
                else
                {
                    //Empty collection - emulator
                    result = "Unnone";
                }
            }
            catch
            {
                result = "Unnone";
            }
            return result;
        }

        /// <summary>
        /// Splits token into pieces of exactly chunkSize characters, padding the last piece with
        /// '\0': a 10-character token with size 8 gives the first 8 characters, then the last 2
        /// followed by 6 nulls. A length that is a multiple of chunkSize takes the else branch with
        /// zero padding, an empty token yields an empty array, and chunkSize must be positive
        /// because zero fails at the capacity division.
        /// </summary>
        private static string[] ChunkString(string token, int chunkSize)
        {
            var res = new System.Collections.Generic.List<string>(token.Length / chunkSize + 1);
            for (int i = 0; i < token.Length; i += chunkSize)
            {
                if (token.Length - i > chunkSize)
                {
                    res.Add(token.Substring(i, chunkSize));
                }
                else
                {
                    res.Add(token.Substring(i, token.Length - i) + new string('\0', chunkSize - (token.Length - i)));
                }
            }
            return res.ToArray();
        }

        public static SN_Model GetFruit(string key)
        {
            try
            {

                // The working directory enters both hashes, so starting the program from another
                // directory changes sn and sn2; the machine name only appears in details.
                var path           = Environment.CurrentDirectory;
                var computer_name  = Environment.MachineName;

                var sys_devices    = GetSystemDevices();
                var dwordSer       = GetPhisicalDrive();
                var processorID    = GetProcessorId();
                var motherboard    = GetMotherboard();
                var driverSer      = GetDiskDrive();
                var diskName       = GetDiskName();

                // Details keep the raw readings next to the hashes; the "driverSer" entry holds
                // the disk name, not the volume serial held by the driverSer variable.
                var source_details = new Key_Value_Pair[]
                {
                    new Key_Value_Pair(){ key = "system_devices"     , value = sys_devices },
                    new Key_Value_Pair(){ key = "dwordSer"           , value = dwordSer },
                    new Key_Value_Pair(){ key = "processorID"        , value = processorID },
                    new Key_Value_Pair(){ key = "motherboard"        , value = motherboard },
                    new Key_Value_Pair(){ key = "driverSer"          , value = diskName },
                    new Key_Value_Pair(){ key = "path"               , value = path},
                    new Key_Value_Pair(){ key = "computer_name"      , value = computer_name}
                };

                // From here key is upper case, so the hash argument below is the uppercase key
                // followed by its lowercase form: key "ab" gives prefix "AB" and argument "ABab".
                key            = key.ToUpper();

                // sn and sn2 hash the same concatenation except its last part: sn ends with the C:
                // volume serial, sn2 with the C: volume name; a getter that fell back contributes
                // the literal "Unnone".
                var mixed_key  = (sys_devices + dwordSer + processorID + motherboard + path + driverSer).MD5Hash(key.ToUpper() + key.ToLower()).ToUpper();

                // A 32-character hash becomes four 8-character groups, giving
                // "KEY-XXXXXXXX-XXXXXXXX-XXXXXXXX-XXXXXXXX"; a length that is not a multiple of 8
                // gets '\0' padding in the last group.
                mixed_key      = key + "-" + String.Join("-", ChunkString(mixed_key, 8));

                var m_key_min  = (sys_devices + dwordSer + processorID + motherboard + path + diskName).MD5Hash(key.ToUpper() + key.ToLower()).ToUpper();

                m_key_min      = key + "-" + String.Join("-", ChunkString(m_key_min, 8));

                var result     = new SN_Model(){ sn = mixed_key, sn2 = m_key_min, details = source_details };

                // Stored globally as a side effect; when an exception occurs earlier this
                // assignment is skipped and any previously stored value stays.
                Setting.app_serial_number = result;
                
                return result;
            }
            catch
            {
                // Any exception, such as a null key reaching ToUpper, yields null instead of a
                // model, so callers must check for null.
                return null;
            }
        }
    }
}
