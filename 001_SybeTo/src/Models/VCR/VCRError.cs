/*
 * Error result with a numeric code and its text description.
 */
namespace SybeTo.Models.VCR
{
    public class VCRError
    {
        public int error { get; set; }
        public string description { get; set; }
    }
}
