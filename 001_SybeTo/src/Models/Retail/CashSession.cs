/*
 * Holds one cash session's opening and closing data: who opened and closed it, with what amounts,
 * whether it is closed, and its sync state.
 */
using SybeTo.Global;

namespace SybeTo.Models.Retail
{
    public class CashSession
    {
        public string uuid { get; set; }
        public string code { get; set; }
        public System.DateTime start_date { get; set; }
        public User start_user { get; set; }
        public decimal start_amount { get; set; }
        /// <summary>
        /// Nullable, so an open session can have no close date; the closed flag is set separately
        /// from it.
        /// </summary>
        public System.DateTime? close_date { get; set; }
        public User close_user { get; set; }
        public bool closed { get; set; }
        public decimal close_amount { get; set; }
        public System.DateTime last_update { get; set; }
        public SyncStatus sync_status { get; set; }
    }
}
