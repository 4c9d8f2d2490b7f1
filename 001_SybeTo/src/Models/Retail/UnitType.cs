/*
 * non_pcs is 1 and pcs 2; zero has no named member.
 */
namespace SybeTo.Models.Retail
{
    public enum UnitType
    {
        non_pcs = 1
        , pcs = 2
    }
}
