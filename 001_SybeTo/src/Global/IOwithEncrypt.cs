/*
 * Stores a settings object on disk as AES-encrypted JSON. Write turns the object into JSON with
 * Json.NET, EncryptDecrypt.Encrypt encrypts that text, and the bytes replace the file. Read runs
 * the same steps in reverse: it decrypts, then deserializes. Each EncryptDecrypt builds the same
 * key and IV, so a file written in one run can be read back in a later run. Problems are reported
 * as error 3000 in a message box, except where Read is told not to show messages.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using SybeTo.Models.Errors;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SybeTo.Global
{
    /// <summary>
    /// AES with a fixed key and IV, as the bridge's Global/Note.cs holds it; the till's settings
    /// files (connection, cash, device) are written and read through it.
    /// </summary>
    class EncryptDecrypt
    {
        public byte[] Encrypt(string plainText)
        {
            // Empty text is refused as well as null. Write catches the ArgumentNullException and
            // reports it as error 3000.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");
            byte[] encrypted;
            using (Aes aesAlg = Aes.Create())
            {
                // The Key and IV setters throw if an array's length does not suit AES (the IV must
                // be one 16-byte block), so both fields must keep valid lengths.
                aesAlg.Key = _key;
                aesAlg.IV = _iv;

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            // StreamWriter writes UTF-8 with no byte-order mark, which the
                            // StreamReader in Decrypt reads back by default.
                            swEncrypt.Write(plainText);
                        }
                        // ToArray runs only after the writer is disposed. Disposing it flushes the
                        // writer and closes the CryptoStream, which writes the final padded block;
                        // reading earlier would lose that block.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }
            return encrypted;
        }

        public string Decrypt(byte[] encrypted)
        {
            // Ciphertext that is not whole blocks, or has bad padding, makes ReadToEnd throw
            // CryptographicException; Read catches this and returns default(T).
            if (encrypted == null || encrypted.Length == 0)
                throw new ArgumentNullException("encrypted");
            string plaintext = null;
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = _key;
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
        /// Both arrays are rebuilt from fixed text for each instance, so every EncryptDecrypt
        /// encrypts and decrypts alike.
        /// </summary>
        private byte[] _iv = Encoding.UTF8.GetBytes("IV_PLACEHOLDER__");
        private byte[] _key = Encoding.UTF8.GetBytes("KEY_PLACEHOLDER_0123456789ABCDEF");
    }

    /// <summary>
    /// Reads and writes a settings model as encrypted JSON. Read returns default(T) when the file
    /// is missing or cannot be decrypted; the message shows only when show_message is set (the
    /// till passes it for the connection file, whose absence opens the connection dialog).
    /// </summary>
    public static class IOwithEncrypt<T>
    {
        public static T Read(string _path, bool show_message = false)
        {
            if (!File.Exists(_path))
            {
                if (show_message) XtraMessageBox.Show(new Error(3000).ToString() + " - " + _path, "", MessageBoxButtons.OK);
                return default(T);
            }

            byte[] bytes = File.ReadAllBytes(_path);

            EncryptDecrypt encryptDecrypt = new EncryptDecrypt();
            string jsonString = "";
            try
            {
                jsonString = encryptDecrypt.Decrypt(bytes);
            }
            catch (Exception)
            {
                // Unlike the missing-file message, this one leaves out the path.
                if (show_message) XtraMessageBox.Show(new Error(3000).ToString());
                return default(T);
            }

            // JSON that does not fit T makes JsonConvert throw out of Read; only decryption
            // failures are caught above.
            return JsonConvert.DeserializeObject<T>(jsonString);
        }

        public static bool Write(T sett, string _path)
        {
            // Only a blank path is checked up front. An unwritable path fails in
            // File.WriteAllBytes, and the catch reports it with the exception's message.
            if (string.IsNullOrWhiteSpace(_path))
            {
                XtraMessageBox.Show(new Error(3000).ToString() + " - " + _path);
                return false;
            }
            try
            {
                string jsonString = JsonConvert.SerializeObject(sett);

                EncryptDecrypt encryptDecrypt = new EncryptDecrypt();
                byte[] bytes = encryptDecrypt.Encrypt(jsonString);
                // WriteAllBytes replaces any existing file completely.
                File.WriteAllBytes(_path, bytes);
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new Error(3000, ex.Message).ToString());
                return false;
            }
        }
    }
}
