namespace System
{
    static class StringExtension
    {
        public static string RelativePath(this string path, int length)
        {
            return path.Substring(length);
        }
    }
}
