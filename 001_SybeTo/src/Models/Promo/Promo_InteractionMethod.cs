/*
 * Interaction choices Summarize, Replace and Skip as 1–3; zero is Default.
 */
namespace SybeTo.Models.Promo
{
    public enum Promo_InteractionMethod
    {
        Default = 0
        , Summarize = 1
        , Replace = 2
        , Skip = 3
    }
}
