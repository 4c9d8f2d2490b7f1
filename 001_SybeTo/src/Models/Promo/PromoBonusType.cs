/*
 * Income is 1 and Outcome 2; zero has no named member.
 */
namespace SybeTo.Models.Promo
{
    public enum PromoBonusType
    {
        Income = 1
        , Outcome = 2
    }
}
