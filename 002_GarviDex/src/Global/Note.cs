/*
 * Stores typed objects as AES-encrypted JSON files and supplies two small network helpers.
 * IOwithEncrypt<T>.Write serializes with Newtonsoft.Json, encrypts through EncryptDecrypt.Encrypt
 * and writes the bytes. Read decrypts with is_upd_hash false, so the same fixed key and IV apply,
 * then deserializes. Missing files and crypto failures are shown through XtraMessageBox with error
 * code 3000 and end in default(T) or false instead of an exception.
 */
#region using

using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Management;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using GarviDex.Models;
using System.IO;
using System.Windows.Forms;
using GarviDex.Global.Settings;
using System.Net.Http;
using System.Net.Http.Formatting;
using GarviDex.Models.SYS;
using System.Security.Policy;

#endregion using

namespace GarviDex.Global
{
    class EncryptDecrypt
    {
        public byte[] Encrypt(string plainText)
        {
            // Empty text is refused as well as null.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");
            byte[] encrypted;
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.GenerateKey();
                aesAlg.Key = _key;
                aesAlg.IV = _iv;

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(plainText);
                        }
                        // Taken after the StreamWriter is disposed, which flushes the CryptoStream
                        // so the final padded block is in the buffer; ToArray still works on the
                        // closed MemoryStream.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }
            return encrypted;
        }
        /// <summary>
        /// The default is_upd_hash true selects a different fixed key, so bytes from Encrypt
        /// decrypt only with false, as Read passes. A wrong key or damaged data usually throws
        /// during the padding check.
        /// </summary>
        public string Decrypt(byte[] encrypted, bool is_upd_hash = true)
        {
            if (!encrypted.NotNullAndHasLength())
                throw new ArgumentNullException("encrypted array is null or empty!");
            string plaintext = null;
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = is_upd_hash ? Encoding.UTF8.GetBytes("UPD_KEY_PLACEHOLDER_0123456789AB") : _key;
                aesAlg.IV = _iv;
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);
                using (MemoryStream msDecrypt = new MemoryStream(encrypted))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
            return plaintext;
        }

        /// <summary>
        /// Shared by Encrypt and both Decrypt modes; changing _iv or _key leaves files written
        /// earlier unreadable through Read.
        /// </summary>
        private byte[] _iv = Encoding.UTF8.GetBytes("IV_PLACEHOLDER__");
        private byte[] _key = Encoding.UTF8.GetBytes("KEY_PLACEHOLDER_0123456789ABCDEF");


    }

    public static class IOwithEncrypt<T>
    {
        /// <summary>
        /// A missing file shows a message only if show_message is true, but a decryption failure
        /// always does; both return default(T). JSON deserialization errors propagate to the
        /// caller.
        /// </summary>
        public static T Read(string _path, bool show_message = true)
        {
            if (!System.IO.File.Exists(_path))
            {
                Error ex = new Error(3000, 3000.GetErrorNameByCode() + " - " + _path + " - не найден!");
                if (show_message) XtraMessageBox.Show(ex.ToString(), "Ошибка при попытке прочитать файл!", MessageBoxButtons.OK);
                return default(T);
            }

            byte[] bytes = System.IO.File.ReadAllBytes(_path);

            EncryptDecrypt encryptDecrypt = new EncryptDecrypt();
            string jsonString = "";
            try
            {
                jsonString = encryptDecrypt.Decrypt(bytes, false);
            }
            catch (Exception)
            {
                XtraMessageBox.Show(new Error(3000, 3000.GetErrorNameByCode()).ToString());
                return default(T);
            }



            return JsonConvert.DeserializeObject<T>(jsonString);
        }
        /// <summary>
        /// Returns true only after the file is written; a blank path, an encryption failure or any
        /// exception such as an I/O error shows a message and returns false.
        /// </summary>
        public static bool Write(T sett, string _path)
        {
            if (string.IsNullOrWhiteSpace(_path))
            {
                XtraMessageBox.Show(new Error(3000, 3000.GetErrorNameByCode() + ": Не валидный путь сохранения - " + _path).ToString());
                return false;
            }
            try
            {
                // A null sett serializes to the text null, which Read turns back into default(T).
                string jsonString = JsonConvert.SerializeObject(sett);

                EncryptDecrypt encryptDecrypt = new EncryptDecrypt();
                byte[] bytes = new byte[0];
                try
                {
                    bytes = encryptDecrypt.Encrypt(jsonString);
                }
                catch (Exception)
                {
                    XtraMessageBox.Show(new Error(3000, 3000.GetErrorNameByCode()).ToString());
                    return false;
                }
                System.IO.File.WriteAllBytes(_path, bytes);
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new Error(3000, ex.Message).ToString());
                return false;
            }
        }
    }

    public class ServerUtils
    {

        /// <summary>
        /// Returns the first IPv4 entry in the resolver's order for this host name, skipping IPv6,
        /// and throws when there is none.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }
    }
    public static class FileDownload
    {
        /// <summary>
        /// Any failure, such as a bad url or a network error, returns null, so callers must test
        /// for null rather than catch.
        /// </summary>
        public static byte[] Get(string url)
        {
            try
            {
                WebClient webClient = new WebClient();
                return webClient.DownloadData(url);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
