/*
 * Pairs a program with a stock and a deleted flag; the Get class carries only a last_update value
 * and no ids.
 */
namespace GarviDex.Models.Sync
{
    public class Promo_ProgramStock_Sync
    {
        public long program_id { get; set; }
        public long stock_id { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    public class Promo_ProgramStock_Get_Sync
    {
        public long last_update { get; set; }
    }
}
