/*
 * Plain data shapes for promo card programs: a full record with identity, type, stock flag,
 * condition flags and an active flag; a short id, name and type form; and a request that filters
 * by id and type id lists.
 */
namespace SybeTo.Models.Promo
{
    public class PromoCardProgram
    {
        public long id { get; set; }
        public string name { get; set; }
        public long type_id { get; set; }
        public long subtype { get; set; }
        public bool has_stock { get; set; }

        //conditions
        public bool is_program_week_day { get; set; }
        public bool not_started_date { get; set; }
        public bool is_ended_date { get; set; }
        public bool not_started_time { get; set; }
        public bool is_ended_time { get; set; }

        public bool active { get; set; }
    }

    public class PromoProgramShort
    {
        public long id { get; set; }
        public string name { get; set; }
        public long type_id { get; set; }
        public long subtype { get; set; }
    }

    /// <summary>
    /// Filter request made of two arrays; either one stays null when it is not set.
    /// </summary>
    public class PromoCardProgramGet
    {
        public long[] ids { get; set; }
        public long[] type_ids { get; set; }
    }
}
