using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Ixdator
{
    public static class LogWriter
    {
        public static void Write(string msg)
        {
            string logFolderPath = Environment.CurrentDirectory + @"\LOG";

            if (!Directory.Exists(logFolderPath))
            {
                try
                {
                    Directory.CreateDirectory(logFolderPath);
                }
                catch(Exception ex)
                {
                    MessageBox.Show("Cannot create a folder LOG in the project folder: " + ex.Message);
                    // Returning here skips the append, which would fail without the folder.
                    return;
                }
            }

            string path = Environment.CurrentDirectory + @"\LOG\update_log.txt";
            // false writes no byte order mark when the file is created.
            UTF8Encoding utf8 = new UTF8Encoding(false);

            // Each entry is the message, an indented date line, then a blank line separating
            // entries.
            string value = $"{msg}\r\n date: {DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")}\r\n\r\n";

            try
            {
                File.AppendAllText(path, value, utf8);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot write a update_log.txt: " + ex.Message);
            }
        }
    }
}
