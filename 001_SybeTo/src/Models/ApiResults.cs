/*
 * Plain data shapes for API responses: a generic ok/result envelope, payloads for updates (rows
 * affected) and inserts (numeric or string new id), an error code with description, a paged result
 * with next_offset and total, an id/name pair, and TCP sync state with timestamps.
 */
namespace SybeTo.Models
{
    public class ApiResult
    {
        public bool ok { get; set; }
        public object result { get; set; }
    }

    public class Update 
    {
        public long row_affected { get; set; }
    }
    public class Insert 
    {
        public long new_id { get; set; }
    }

    public class Insert_uuid
    {
        public string new_uuid { get; set; }
    }

    public class ErrorResult 
    {
        public int error { get; set; }
        public string description { get; set; }

        public override string ToString()
        {
            // Joins the code and description with a colon, e.g. error 5 with "failed" gives
            // "5:failed".
            return string.Format("{0}:{1}", error, description);
        }
    }

    public class SingleArrayOffsettedResult 
    {
        public bool ok { get; set; }
        public object result { get; set; }
        public int next_offset { get; set; }
        public long total { get; set; }

    }

    public class Id_Name_Pair 
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class TcpSyncResult 
    {
        public TcpSyncState state { get; set; }
        public string last_sync_timestamp_str { get; set; }
    }

    public class TcpSyncLocal 
    {
        public string caption { get; set; }
        public string last_sync_timestamp_str { get; set; }
    }
}
