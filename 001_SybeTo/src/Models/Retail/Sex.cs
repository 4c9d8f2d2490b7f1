/*
 * Values 1–3 with none at 1, so zero has no name.
 */
namespace SybeTo.Models.Retail
{
    public enum Sex
    {
        none = 1
        , male = 2
        , female = 3
    }
}
