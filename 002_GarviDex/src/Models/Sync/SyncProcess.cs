/*
 * Records one sync run: an id, the table involved, a date, an integer status and several further
 * numeric fields.
 */
using System;

namespace GarviDex.Models.Sync
{
    public class SyncProcess
    {
        long __id;
        SyncTableModel __table;
        DateTime __date;
        int __status;
        public long id { get { return __id; } set { __id = value; } }
        public SyncTableModel table { get { return __table; } set { __table = value; } }
        public DateTime date { get { return __date; } set { __date = value; } }
        public int status { get { return __status; } set { __status = value; } }
        /// <summary>
        /// Fields the sync partials read and write for this row.
        /// </summary>
        public int year { get; set; }
        public long sid { get; set; }
        public long cash_desk_no { get; set; }
        public long cid { get; set; }
        /// <summary>
        /// start_date is a long stored separately from the DateTime date, so the two are not kept
        /// in step.
        /// </summary>
        public long start_date { get; set; }
    }
}
