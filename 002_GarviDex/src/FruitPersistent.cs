/*
 * Builds a machine-bound identifier from WMI query results, the working directory and the machine
 * name. GetFruit calls each private query method once. Each of those returns concatenated property
 * text, or a shared fixed fallback when its query yields no rows or throws, so one failed query
 * never aborts the build. The collected strings are listed as key/value details and are also
 * concatenated, hashed with the uppercased key, cut into eight-character blocks by Divider and
 * joined with dashes. Two identifiers, sn and sn2, are produced that differ only in which of the
 * last two query methods feeds them. The finished SN_Model is also stored in the global settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using GarviDex.Global;

namespace GarviDex
{
    public static class FruitPersistent
    {
        /// <summary>
        /// Runs the encoded WMI query and appends one encoded property of every returned object,
        /// with no separator between objects. An empty collection or any exception replaces the
        /// whole result with the fixed fallback and discards anything already appended; a null
        /// property value whose ToString throws is one such exception.
        /// </summary>
        private static string GetCPUId()
        {
            var result = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(Base64Self.base64Decode("U2VsZWN0IFByb2Nlc3NvcklkIEZyb20gV2luMzJfUHJvY2Vzc29y"));
            try
            {
                ManagementObjectCollection moc = searcher.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        result += mo[Base64Self.base64Decode("UHJvY2Vzc29ySWQ=")].ToString();
                    }
                }
                else
                {
                    result = Base64Self.base64Decode("MzU5RjZDMzM=");
                }
            }
            catch
            {
                result = Base64Self.base64Decode("MzU5RjZDMzM=");
            }
            return result;
        }

        /// <summary>
        /// For each returned object, appends a comma-joined triple: an array property (itself
        /// comma-joined) and two scalar properties. Objects follow each other with no separator. A
        /// null array makes string.Join throw and a null scalar makes ToString throw, and either
        /// one sends the method to the fallback.
        /// </summary>
        private static string GetBiosId()
        {
            var result = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(Base64Self.base64Decode("U2VsZWN0ICogRnJvbSBXaW4zMl9CaW9z"));
            try
            {
                ManagementObjectCollection moc = searcher.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        // The cast assumes the property holds a string array; any other type
                        // throws InvalidCastException and ends in the fallback.
                        var arrayData = (String[]) mo[Base64Self.base64Decode("QmlvcyBWZXJzaW9u")];
                        var biosVersion = string.Join(",", arrayData);
                        var biosSerialNumber = mo[Base64Self.base64Decode("U2VyaWFsTnVtYmVy")].ToString();
                        var biosReleasDate = mo[Base64Self.base64Decode("UmVsZWFzZURhdGU=")].ToString();
                        result += string.Join(",", new string[] { biosVersion, biosSerialNumber, biosReleasDate });
                    }
                }
                else
                {
                    result = Base64Self.base64Decode("MzU5RjZDMzM=");
                }
            }
            catch
            {
                result = Base64Self.base64Decode("MzU5RjZDMzM=");
            }

            return result;
        }

        /// <summary>
        /// The searcher is created inside the try here, so a failure while building it also yields
        /// the fallback instead of propagating.
        /// </summary>
        private static string GetMbId()
        {
            var result = "";
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(Base64Self.base64Decode("U2VsZWN0ICogRnJvbSBXaW4zMl9CYXNlQm9hcmQ="), Base64Self.base64Decode("U0VMRUNUICogRlJPTSBXaW4zMl9TeXN0ZW1FbmNsb3N1cmU="));
                ManagementObjectCollection moc = searcher.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        // Each object contributes "serial,type" with no separator before the next
                        // object, so rows "A,B" and "C,D" give "A,BC,D".
                        result = result + mo[Base64Self.base64Decode("U2VyaWFsTnVtYmVy")].ToString() + "," + mo[Base64Self.base64Decode("T2JqZWN0VHlwZU5hbWU=")].ToString();
                    }
                }
                else
                {
                    result = Base64Self.base64Decode("MzU5RjZDMzM=");
                }
            }
            catch
            {
                result = Base64Self.base64Decode("MzU5RjZDMzM=");
            }
            return result;
        }

        /// <summary>
        /// Appends two comma-separated properties per returned object, in query order; objects
        /// yielding "S1,P1" and "S2,P2" give "S1,P1S2,P2". An empty collection or a null property
        /// gives the fallback.
        /// </summary>
        private static string GetMemoryId()
        {
            var result = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(Base64Self.base64Decode("U2VsZWN0ICogRnJvbSBXaW4zMl9QaHlzaWNhbE1lbW9yeQ=="));
            try
            {
                ManagementObjectCollection moc = searcher.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        result = result + mo[Base64Self.base64Decode("U2VyaWFsTnVtYmVy")].ToString() + "," + mo[Base64Self.base64Decode("UGFydE51bWJlcg==")].ToString();
                    }
                }
                else
                {
                    result = Base64Self.base64Decode("MzU5RjZDMzM=");
                }
            }
            catch
            {
                result = Base64Self.base64Decode("MzU5RjZDMzM=");
            }

            return result;
        }

        /// <summary>
        /// Concatenates one property from every object the encoded query returns; the result feeds
        /// only the first identifier, sn.
        /// </summary>
        private static string GetWinInfo()
        {
            var result = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(Base64Self.base64Decode("U2VsZWN0ICogRnJvbSBXaW4zMl9QYXJ0aXRpb24gd2hlcmUgYm9vdGFibGU9J3RydWUn"));
            try
            {
                ManagementObjectCollection moc = searcher.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        result += mo[Base64Self.base64Decode("U2VyaWFsTnVtYmVy")].ToString();
                    }
                }
                else
                {
                    result = Base64Self.base64Decode("MzU5RjZDMzM=");
                }
            }
            catch
            {
                result = Base64Self.base64Decode("MzU5RjZDMzM=");
            }

            return result;
        }

        /// <summary>
        /// Same steps as GetWinInfo, but its result feeds sn2 and the details entry, so either of
        /// the two identifiers can be changed without touching the other.
        /// </summary>
        private static string GetWinInfoNew()
        {
            var result = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(Base64Self.base64Decode("U2VsZWN0ICogRnJvbSBXaW4zMl9QYXJ0aXRpb24gd2hlcmUgYm9vdGFibGU9J3RydWUn"));
            try
            {
                ManagementObjectCollection moc = searcher.Get();
                if (moc != null && moc.Count > 0)
                {
                    foreach (ManagementObject mo in moc)
                    {
                        result += mo[Base64Self.base64Decode("U2VyaWFsTnVtYmVy")].ToString();
                    }
                }
                else
                {
                    result = Base64Self.base64Decode("MzU5RjZDMzM=");
                }
            }
            catch
            {
                result = Base64Self.base64Decode("MzU5RjZDMzM=");
            }

            return result;
        }

        /// <summary>
        /// Splits str into consecutive blockLength-character pieces and pads the last one with '\0'
        /// to full length. For "ABCDEFGHIJ" and 8 the result is "ABCDEFGH" and "IJ" followed by six
        /// nulls. An exact multiple gets no padding, and an empty string gives an empty array. A
        /// blockLength of zero throws on the capacity division.
        /// </summary>
        private static string[] Divider(string str, int blockLength)
        {
            // The capacity is only a size hint; the extra slot covers a trailing partial block.
            List<string> result = new List<string>(str.Length / blockLength + 1);
            for (int start = 0; start < str.Length; start += blockLength)
            {
                // When exactly blockLength characters remain this test is false, and the else
                // branch appends the block with zero padding characters.
                if (str.Length - start > blockLength)
                {
                    result.Add(str.Substring(start, blockLength));
                }
                else
                {
                    result.Add(str.Substring(start, str.Length - start) + new string('\0', blockLength - (str.Length - start)));
                }
            }
            return result.ToArray();
        }
        /// <summary>
        /// Collects all inputs first and then builds two identifiers. Any exception anywhere
        /// returns null and leaves the global serial number unchanged.
        /// </summary>
        public static Models.SYS.SN_Model GetFruit(string key)
        {
            try
            {
                // The working directory is part of both hashed inputs, so starting the program
                // from another folder changes both identifiers.
                var path = Environment.CurrentDirectory.FirstCharToUpper();
                var user = Environment.MachineName;
                var motherBoardId = GetMbId();
                var memoryId = GetMemoryId();
                var biosId = GetBiosId();
                var cpuId = GetCPUId();
                var winInfo = GetWinInfo();
                var winInfoNew = GetWinInfoNew();
                // The details carry the raw values under encoded keys; they include winInfoNew but
                // not winInfo.
                var details = new Models.SYS.Key_Value_Pair[] {
                    new Models.SYS.Key_Value_Pair
                    {
                        key = Base64Self.base64Decode("ZmluZ2VyIHByaW50"),
                        value = motherBoardId
                    },
                    new Models.SYS.Key_Value_Pair
                    {
                        key = Base64Self.base64Decode("bWVtb3J5IGlk"),
                        value = memoryId
                    },
                    new Models.SYS.Key_Value_Pair
                    {
                        key = Base64Self.base64Decode("aGFyZHdhcmUgaWQ="),
                        value = biosId
                    },
                        new Models.SYS.Key_Value_Pair
                    {
                        key = Base64Self.base64Decode("cHJvY2Vzc29yIGlk"),
                        value = cpuId
                    },
                        new Models.SYS.Key_Value_Pair
                    {
                        key = Base64Self.base64Decode("Y3VzdG9tZXJfY29kZQ=="),
                        value = winInfoNew
                    },
                        new Models.SYS.Key_Value_Pair
                    {
                        key = Base64Self.base64Decode("cmVnb3N2ZXJzaW9u"),
                        value = path
                    },
                    new Models.SYS.Key_Value_Pair
                    {
                        key = Base64Self.base64Decode("b3BlcmF0aW5nIHN5c3RlbQ=="),
                        value = user
                    } };
                // Both inputs are the same concatenation except for the final partition value, so
                // sn and sn2 match whenever GetWinInfo and GetWinInfoNew return the same text.
                var id = motherBoardId + memoryId + biosId + cpuId + path + winInfo;
                var newid = motherBoardId + memoryId + biosId + cpuId + path + winInfoNew;

                // The key is uppercased before use, so the prefix is always upper case. The hash
                // argument is the upper form followed by the lower form, so key "ab" gives "ABab".
                // A null key throws here and the method returns null.
                key = key.ToUpper();
                id = id.MD5Hash(key.ToUpper() + key.ToLower()).ToUpper();
                // Divider cuts the uppercased hash into eight-character groups. A 32-character
                // hash yields four groups, so key "AB" gives "AB-" followed by four dash-separated
                // groups. A length that is not a multiple of eight leaves '\0' padding in the last
                // group.
                id = key + "-" + string.Join("-", Divider(id, 8));
                newid = newid.MD5Hash(key.ToUpper() + key.ToLower()).ToUpper();
                newid = key + "-" + string.Join("-", Divider(newid, 8));
                var result = new Models.SYS.SN_Model
                {
                    sn = id,
                    sn2 = newid,
                    details = details
                };
                // The result is stored globally before returning, so other code can read the
                // latest identifier without calling this again.
                Global.Settings.Setting.app_serial_number = result;
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
