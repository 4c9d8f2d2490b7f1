/*
 * Subset of Promo1_Key with matching values 5, 7 and 8, plus Default.
 */
namespace SybeTo.Models.Promo
{
    public enum Promo1_Dynamic_Key
    {
        Default = 0

        , 
        holiday_enrollment = 5
        , 
        item_group = 7
        , 
        item = 8

        
    }
}
