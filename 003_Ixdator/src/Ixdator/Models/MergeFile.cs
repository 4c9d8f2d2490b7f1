/*
 * Describes one planned file action: the remote URL and size, the local path, whether to replace,
 * download or delete the file, and a running number.
 */
namespace Ixdator.Models
{
    public class MergeFile
    {
        public string web_ftp_full_url { get; set; }
        public long web_ftp_file_size { get; set; }
        public string local_full_path { get; set; }
        public LocalFileAct action { get; set; }
        public int itterator { get; set; }
    }

    public enum LocalFileAct
    {
        Default = 0,
        Replacing = 1,
        Downloading = 2,
        Deleting = 3
    }
}
