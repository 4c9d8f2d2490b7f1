/*
 * Promo card settings are stored as a key string plus a JSON value string, and PromoCardSetting
 * turns that pair into a typed object. Its key setter maps the key to key_id, and its value setter
 * deserializes the JSON into the matching slot of value_model. Both setters choose by
 * program_type_id, so program_type_id must be set before key, and key before value.
 * PromoCardSetting2 keeps the raw value and parses it only as enums when read. The Get, Add, Edit
 * and Delete classes carry request fields, and the remaining classes are the typed payloads for
 * type 1 settings.
 */
using Newtonsoft.Json;
using System;

namespace SybeTo.Models.Promo
{
    public class PromoCardSetting
    {
        /// <summary>
        /// value_model is created up front so the value setter can assign into it without a null
        /// check; every slot starts null.
        /// </summary>
        public PromoCardSetting()
        {
            value_model = new PromoCardSetting_Value();
        }

        public long id { get; set; }
        public long program { get; set; }
        public long program_type_id { get; set; }
        /// <summary>
        /// Setting key stores it and sets key_id only when program_type_id is 1 or 2 and the string
        /// equals an enum member name exactly, case included; otherwise key_id keeps its previous
        /// value, which on a new object is the enum default.
        /// </summary>
        public string key
        {
            get
            {
                return m_key;
            }
            set
            {
                m_key = value;

                // Type 1 accepts seven keys; for example, the key "birthday_enrollment" gives
                // key_id birthday_enrollment.
                if (program_type_id == 1)
                {
                    if (m_key == PromoCardSettingKeyId.general_settings.ToString())
                        key_id = PromoCardSettingKeyId.general_settings;
                    else if (m_key == PromoCardSettingKeyId.one_time_enrollment.ToString())
                        key_id = PromoCardSettingKeyId.one_time_enrollment;
                    else if (m_key == PromoCardSettingKeyId.one_time_withdrawal.ToString())
                        key_id = PromoCardSettingKeyId.one_time_withdrawal;
                    else if (m_key == PromoCardSettingKeyId.birthday_enrollment.ToString())
                        key_id = PromoCardSettingKeyId.birthday_enrollment;
                    else if (m_key == PromoCardSettingKeyId.holiday_enrollment.ToString())
                        key_id = PromoCardSettingKeyId.holiday_enrollment;
                    else if (m_key == PromoCardSettingKeyId.item_group.ToString())
                        key_id = PromoCardSettingKeyId.item_group;
                    else if (m_key == PromoCardSettingKeyId.item.ToString())
                        key_id = PromoCardSettingKeyId.item;
                }
                else if (program_type_id == 2)
                {
                    // For type 2 the same string "general_settings" yields the distinct key_id
                    // general_settings_type_2, so code reading key_id can tell the two payload
                    // shapes apart; only three keys are recognised for this type.
                    if (m_key == PromoCardSettingKeyId.general_settings.ToString())
                        key_id = PromoCardSettingKeyId.general_settings_type_2;
                    else if (m_key == PromoCardSettingKeyId.item_group.ToString())
                        key_id = PromoCardSettingKeyId.item_group;
                    else if (m_key == PromoCardSettingKeyId.item.ToString())
                        key_id = PromoCardSettingKeyId.item;
                }
            }
        }
        private string m_key;

        public PromoCardSettingKeyId key_id { get; set; }

        /// <summary>
        /// Setting value stores the raw string first, then deserializes it into one value_model
        /// slot chosen by the key string and program_type_id; key_id is not consulted.
        /// </summary>
        public string value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
                // A JSON string that Newtonsoft cannot convert to the target type raises out of
                // the setter after m_value has already been stored, and the slot keeps its
                // previous contents.
                try
                {
                    // A null, empty or whitespace key or value leaves value_model unchanged, so a
                    // value assigned before its key is kept as text but never parsed.
                    if (!string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(m_value))
                    {
                        if (program_type_id == 1)
                        {
                            // Each branch overwrites only its own slot, so assigning a second
                            // value under another key on the same object leaves the earlier slot
                            // in place.
                            if (key == PromoCardSettingKeyId.general_settings.ToString())
                                value_model.general_settings =
                                    JsonConvert.DeserializeObject<Promo1_ProgramSetting_GeneralSett>(m_value);
                            else if (key == PromoCardSettingKeyId.one_time_enrollment.ToString())
                                value_model.one_time_enrollment =
                                    JsonConvert.DeserializeObject<PromoCardSetting_OneTimeEnrollment>(m_value);
                            else if (key == PromoCardSettingKeyId.one_time_withdrawal.ToString())
                                value_model.one_time_withdrawal =
                                    JsonConvert.DeserializeObject<PromoCardSetting_OneTimeWithdrawal>(m_value);
                            else if (key == PromoCardSettingKeyId.birthday_enrollment.ToString())
                                value_model.birthday_enrollment =
                                    JsonConvert.DeserializeObject<PromoCardSetting_BirthdayEnrollment>(m_value);
                            else if (key == PromoCardSettingKeyId.holiday_enrollment.ToString())
                            {
                                var sett =
                                    JsonConvert.DeserializeObject<PromoCardSetting_HolidayEnrollment>(m_value);
                                value_model.holiday_enrollment = sett;
                            }
                            else if (key == PromoCardSettingKeyId.item.ToString())
                            {
                                var sett =
                                    JsonConvert.DeserializeObject<PromoCardSetting_Item>(m_value);
                                value_model.item = sett;
                            }
                            else if (key == PromoCardSettingKeyId.item_group.ToString())
                            {
                                var sett =
                                    JsonConvert.DeserializeObject<PromoCardSetting_ItemGroup>(m_value);
                                value_model.item_group = sett;
                            }
                        }
                        else if (program_type_id == 2)
                        {
                            // Type 2 general settings deserialize into
                            // Promo2_ProgramSetting_GeneralSett and land in
                            // general_settings_type_2, not general_settings.
                            if (key == PromoCardSettingKeyId.general_settings.ToString())
                                value_model.general_settings_type_2 =
                                    JsonConvert.DeserializeObject<Promo2_ProgramSetting_GeneralSett>(m_value);
                            else if (key == PromoCardSettingKeyId.item.ToString())
                            {
                                var sett =
                                    JsonConvert.DeserializeObject<PromoCardSetting_Item>(m_value);
                                value_model.item = sett;
                            }
                            else if (key == PromoCardSettingKeyId.item_group.ToString())
                            {
                                var sett =
                                    JsonConvert.DeserializeObject<PromoCardSetting_ItemGroup>(m_value);
                                value_model.item_group = sett;
                            }
                        }
                    }
                }
                catch (Exception x)
                {
                    throw x;
                }
            }
        }
        private string m_value;

        public PromoCardSetting_Value value_model { get; set; }
    }

    /// <summary>
    /// Holds the same key and value columns plus an order, but nothing in this class parses value
    /// or fills value_model, which starts empty.
    /// </summary>
    public class PromoCardSetting2
    {
        public PromoCardSetting2()
        {
            value_model = new PromoCardSetting_Value();
        }

        public long id { get; set; }
        public long program { get; set; }
        public long program_type_id { get; set; }
        public string key { get; set; }
        public int order { get; set; }

        public string value { get; set; }
        public object value_obj { get; set; }

        public PromoCardSetting_Value value_model { get; set; }

        /// <summary>
        /// value read as an interaction method or an operation order, by name or number; Default
        /// when it is neither.
        /// </summary>
        public Promo_InteractionMethod value_enum_case => System.Enum.TryParse(value, true, out Promo_InteractionMethod v) ? v : default(Promo_InteractionMethod);
        /// <summary>
        /// Parsed by the same rules as value_enum_case: case-insensitive, a null or unparsable
        /// value gives the default, and a numeric string parses even if no member has that number.
        /// </summary>
        public Promo3_OperationOrderType value_order_type => System.Enum.TryParse(value, true, out Promo3_OperationOrderType v) ? v : default(Promo3_OperationOrderType);
    }

    public class PromoCardSettingGet
    {
        public long id { get; set; }
        public long program_id { get; set; }
        public string key { get; set; }
    }

    public class PromoCardSettingAdd
    {
        public long program_id { get; set; }
        public string key { get; set; }
        public string value { get; set; }
    }

    public class PromoCardSettingEdit
    {
        public long id { get; set; }
        public string value { get; set; }
    }

    public class PromoCardSettingDelete
    {
        public long id { get; set; }
    }

    #region Parametre
    /// <summary>
    /// One nullable slot per setting key; PromoCardSetting.value fills at most one slot per
    /// assignment and never touches the type 3 slots.
    /// </summary>
    public class PromoCardSetting_Value
    {
        //Type-1
        public Promo1_ProgramSetting_GeneralSett general_settings { get; set; }
        public PromoCardSetting_OneTimeEnrollment one_time_enrollment { get; set; }
        public PromoCardSetting_OneTimeWithdrawal one_time_withdrawal { get; set; }
        public PromoCardSetting_BirthdayEnrollment birthday_enrollment { get; set; }
        public PromoCardSetting_HolidayEnrollment holiday_enrollment { get; set; }
        public PromoCardSetting_Item item { get; set; }
        public PromoCardSetting_ItemGroup item_group { get; set; }

        //Type-2
        public Promo2_ProgramSetting_GeneralSett general_settings_type_2 { get; set; }

        //Type-3
        public Promo3_ProgramSetting_GeneralSett general_settings_type_3 { get; set; }
        public Promo3_Setting setting_type_3 { get; set; }
        public Promo3_Setting_Case setting_case_type_3 { get; set; }
    }
    #endregion

    #region Parametre Type-1
    public class Promo1_ProgramSetting_GeneralSett
    {
        public decimal discount { get; set; }
        public long payment_type { get; set; }
        public bool withdraw_without_connection { get; set; }
    }

    public class PromoCardSetting_OneTimeEnrollment
    {
        /// <summary>
        /// Newtonsoft runs this constructor before reading the payload, so a JSON object without
        /// coef keeps coef at 1 rather than 0.
        /// </summary>
        public PromoCardSetting_OneTimeEnrollment()
        {
            coef = 1;
        }

        public decimal percent { get; set; }
        public decimal coef { get; set; }
        /// <summary>
        /// Setting type also sets type_enum by a plain cast, so any short value is accepted even if
        /// no enum member has it; setting type_enum alone leaves type unchanged.
        /// </summary>
        public short type
        {
            get { return m_type; }
            set
            {
                m_type = value;
                type_enum = (PromoCardSetting_OneTimeEnrollment_Type)value;
            }
        }
        private short m_type;
        public PromoCardSetting_OneTimeEnrollment_Type type_enum { get; set; }
        public decimal max_value { get; set; }
        public bool include_bonus { get; set; }
    }

    /// <summary>
    /// type is an enum, so Newtonsoft reads it from either a number or a member name string.
    /// </summary>
    public class PromoCardSetting_OneTimeWithdrawal
    {
        public decimal max_value { get; set; }
        public PromoCardSetting_OneTimeWithdrawal_Type type { get; set; }
    }

    #endregion
}
