/*
 * Describes an updatable install: where its file map and file data are fetched from, which kind of
 * install it is, and which local files or folders are kept from deletion. The numeric ProjectType
 * values also serve as indexes into the project list.
 */
namespace Ixdator.Models
{
    public class ProjectModel
    {
        public WebFtpModel web_ftp { get; set; }
        public ProjectType project { get; set; }
        public ProjectObjectModel[] restricted_objects { get; set; }
    }

    public class WebFtpModel
    {
        public string url { get; set; }
        public string map_url { get; set; }
    }
    public class ProjectObjectModel
    {
        public string object_path { get; set; }
        public ProjectObjectType object_type { get; set; }
    }

    public enum ProjectType : byte
    {
        Default = 0,
        Desktop = 1,
        CashServer = 2,
        POS = 3,
        SelfPOS = 4
    }
    public enum ProjectObjectType
    {
        Default = 0,
        File = 1,
        Folder = 2
    }
}
