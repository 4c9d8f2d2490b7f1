/*
 * Key ids 0–16 without gaps; item_group is 6 and item 7 here, but 7 and 8 in Promo1_Key, so the
 * two enums must be mapped by name, not by number.
 */
namespace SybeTo.Models.Promo
{
    public enum PromoCardSettingKeyId
    {
        Default = 0
        , general_settings = 1
        , one_time_enrollment = 2
        , one_time_withdrawal = 3
        , birthday_enrollment = 4
        , holiday_enrollment = 5
        , item_group = 6
        , item = 7
        , general_settings_type_2 = 8
        , general_settings_type_3 = 9
        , setting_type_3 = 10
        , setting_case_type_3 = 11
        , repeater = 12
        , promo3_interaction_method = 13
        , promo3_operationordertype = 14
        , promo3_setting_check = 15
        , promo3_setting_operations = 16
    }
}
