namespace System
{
    static class StringExtension
    {
        /// <summary>
        /// length is the prefix to drop. Example: "/root/a/b.txt" with length 6 gives "a\b.txt".
        /// </summary>
        public static string RelativePath(this string path, int length)
        {
            // Mono lists paths with '/', the map and the restricted list name them with '\'.
            return path.Substring(length).Replace('/', '\\');
        }
        /// <summary>
        /// The folder of a relative path with backslashes, as Path.GetDirectoryName gives it on
        /// Windows ("" for a file in the root); Mono's Path does not split on backslashes.
        /// </summary>
        public static string RelativeFolder(this string rel_path)
        {
            // LastIndexOf gives -1 with no backslash, hence Math.Max. Example: "a\b\c.txt" gives
            // "a\b".
            return rel_path.Substring(0, Math.Max(0, rel_path.LastIndexOf('\\')));
        }
    }
}
