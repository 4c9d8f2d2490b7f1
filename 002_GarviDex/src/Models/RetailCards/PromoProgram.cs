/*
 * Describes a promotion program with its type, active flag, days array, daily start and end times
 * and a date range. The times are held as TimeSpan values, while the start and end dates stay
 * plain strings.
 */
using System;

namespace GarviDex.Models.RetailCards
{
    public class PromoProgram
    {
        public long id { get; set; }
        public string name { get; set; }
        public PromoProgramType type { get; set; }
        public bool active { get; set; }
        public int[] days { get; set; }
        public TimeSpan start_time { get; set; }
        public TimeSpan end_time { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string description { get; set; }
        public long last_update { get; set; }
    }
}
