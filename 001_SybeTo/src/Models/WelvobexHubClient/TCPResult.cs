/*
 * Pairs a success flag with an untyped result object. Both start unset, with ok false and result
 * null, and callers must cast result themselves.
 */
namespace SybeTo.Models.WelvobexHubClient
{
    public class TCPResult
    {
        private bool _ok;

        public bool ok
        {
            get { return _ok; }
            set { _ok = value; }
        }

        private object _result;

        public object result
        {
            get { return _result; }
            set { _result = value; }
        }

    }
}
