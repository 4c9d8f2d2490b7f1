/*
 * Holds one map entry's expected hash string and byte size.
 */
namespace Ixdator.Models
{
    public class HashAndSize
    {
        public string hash { get; set; }
        public long size { get; set; }
    }
}
