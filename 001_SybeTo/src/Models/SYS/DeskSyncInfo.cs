/*
 * Records when the last sync happened and whether it succeeded.
 */
using System;

namespace SybeTo.Models.SYS
{
    public class DeskSyncInfo
    {
        public DateTime last_sync { get; set; }
        public bool success { get; set; }
    }
}
