/*
 * Keys 1–3; item_group and item have different numbers here than in Promo1_Key.
 */
namespace SybeTo.Models.Promo
{
    public enum Promo2_Key
    {
        Default = 0
        , general_settings = 1
        , item_group = 2
        , item = 3
    }
}
