/*
 * Plain data models for promo card settings and bonus card operations. Most classes only carry
 * values, but several setters derive or guard state: the holiday start date text is parsed into a
 * DateTime, the period type byte is mirrored as an enum, a discount below or equal to zero is
 * ignored, and an interaction method of zero becomes Replace. Each bonus request class has a
 * _Local subclass that adds underscore-prefixed fields to the same request data.
 */
using System;
using System.Collections.Generic;

namespace SybeTo.Models.Promo
{
    public class PromoCardSetting_BirthdayEnrollment
    {
        public bool active { get; set; }

        public decimal value { get; set; }
        public short expiry_date_period_value { get; set; }
        public byte expiry_date_period_type { get; set; }

        public short preliminary_day { get; set; }

        public decimal extra_discount { get; set; }
    }

    public class PromoCardSetting_HolidayEnrollment
    {
        private string _start_date;
        /// <summary>
        /// The raw string is always stored. start_date_obj changes only when DateTime.TryParse,
        /// which uses the current culture, succeeds. On unparsable or null text, start_date_obj
        /// keeps its previous value, which is the constructor's default if nothing has parsed yet.
        /// </summary>
        public string start_date
        {
            get { return _start_date; }
            set
            {
                _start_date = value;
                DateTime sd;
                if (DateTime.TryParse(_start_date, out sd))
                {
                    start_date_obj = sd;
                }
            }
        }

        public DateTime start_date_obj { get; set; }

        public short period_value { get; set; }
        private byte period_type_;
        /// <summary>
        /// Each assignment also updates period_type_enum, so the byte and the enum always reflect
        /// the same last value.
        /// </summary>
        public byte period_type
        {
            get { return period_type_; }
            // The byte is cast straight to the enum, so a byte with no named member still passes
            // through as a numeric enum value.
            set { period_type_ = value; period_type_enum = (PromoCardSetting_Period)value; }
        }

        /// <summary>
        /// The private setter means this property only changes through the period_type setter.
        /// </summary>
        public PromoCardSetting_Period period_type_enum { get; private set; }

        public decimal extra_discount { get; set; }


        public PromoCardSetting_HolidayEnrollment()
        {
            // This gives start_date_obj a fixed value until a parsable start_date string is
            // assigned.
            start_date_obj = new DateTime(1900, 1, 1);
        }
    }

    public class Promo2_ProgramSetting_GeneralSett
    {
        private decimal _discount;

        public decimal discount
        {
            get { return _discount; }
            set
            {
                // Zero and negative values are dropped without error, so assigning -5 after 10
                // leaves the discount at 10. With no positive value ever assigned, it stays 0.
                if (value > 0)
                {
                    _discount = value;
                }
            }
        }

        private Promo_InteractionMethod _interaction_method;
        public Promo_InteractionMethod interaction_method
        {
            get { return _interaction_method; }
            set
            {
                // A value of zero, which is also the enum's default, is replaced with Replace. Any
                // other value is stored as given.
                if ((int)value == 0)
                {
                    _interaction_method = Promo_InteractionMethod.Replace;

                } else
                {
                    _interaction_method = value;

                }
            }
        }
    }

    public class PromoCardSetting_ItemGroup
    {
        public long group_id { get; set; }
        public bool include_children { get; set; }
    }

    public class PromoCardSetting_Item
    {
        public long item_id { get; set; }
    }

    public class PromoSett_ItemAndGroup
    {
        public List<PromoCardSetting_ItemGroup> allowed_item_group_list { get; set; }
        public List<long> restricted_item_ids { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so callers can add items or enumerate them
        /// right after construction.
        /// </summary>
        public PromoSett_ItemAndGroup()
        {
            allowed_item_group_list = new List<PromoCardSetting_ItemGroup>();
            restricted_item_ids = new List<long>();
        }
    }


    public class Promo3_ProgramSetting_GeneralSett
    {
        public Promo_InteractionMethod interaction_method { get; set; }
        public Promo3_OperationOrderType operation_order { get; set; }

        /// <summary>
        /// These defaults apply when an instance is constructed without explicit values.
        /// </summary>
        public Promo3_ProgramSetting_GeneralSett()
        {
            interaction_method = Promo_InteractionMethod.Replace;
            operation_order = Promo3_OperationOrderType.OrderAsc;
        }
    }

    public class Promo3_Setting
    {
        public Promo3_DataType data_type { get; set; }
        public long data_id { get; set; }
        public decimal discount_percent { get; set; }
        public decimal quantity { get; set; }
        public int priority { get; set; }
    }

    public class Promo3_Setting_Case
    {
        public Promo3_Setting_CaseEnum enum_case { get; set; }

        public Promo3_DataType data_type { get; set; }
        public long data_id { get; set; }
        public decimal value { get; set; }

        public long setting_id { get; set; }
    }

    public class PromoBonusCreatePayment
    {
        public long card_id { get; set; }
        public long promo_id { get; set; }
        public string document_uuid { get; set; }
        public bool is_return { get; set; }
        public decimal value { get; set; }
    }

    /// <summary>
    /// This extends the payment request with two extra underscore-prefixed values carried alongside
    /// it.
    /// </summary>
    public class PromoBonusPayment_Local : PromoBonusCreatePayment
    {
        public string _api_bonus_opr_uuid { get; set; }
        public long _payment_type_id { get; set; }
    }

    public class PromoBonusPerformPayment
    {
        public string uuid { get; set; }
    }

    public class PromoBonusCreateEnrollment
    {
        public long card_id { get; set; }
        public long promo_id { get; set; }
        public string document_uuid { get; set; }
        public bool is_return { get; set; }
        public decimal amount { get; set; }
    }

    /// <summary>
    /// This extends the enrollment request with an extra underscore-prefixed operation uuid.
    /// </summary>
    public class PromoBonusCreateEnrollment_Local : PromoBonusCreateEnrollment
    {
        public string _api_bonus_opr_uuid { get; set; }
    }

    public class PromoBonusPerformEnrollment
    {
        public string uuid { get; set; }
    }

    public class PromoBonusCancelPayment
    {
        public string uuid { get; set; }
    }

    /// <summary>
    /// This adds underscore-prefixed status and action codes to the cancel request.
    /// </summary>
    public class PromoBonusCancelPayment_Local : PromoBonusCancelPayment
    {
        public short _status { get; set; }
        public short _action { get; set; }
    }

    public class PromoBonusesRemainder
    {
        public decimal value { get; set; }
    }

    public class PromoBonusesRemainderGet
    {
        public long card_id { get; set; }
        public long promo_id { get; set; }
    }
}
