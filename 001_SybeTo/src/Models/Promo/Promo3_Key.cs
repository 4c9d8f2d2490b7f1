/*
 * Keys general_settings, setting and setting_case as 1–3; zero is Default.
 */
namespace SybeTo.Models.Promo
{
    public enum Promo3_Key
    {
        Default = 0
        , general_settings = 1
        , setting = 2
        , setting_case = 3
    }
}
