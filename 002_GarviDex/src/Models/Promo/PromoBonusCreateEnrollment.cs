/*
 * Models for a bonus enrollment on a card and promo. The create payload, with its document uuid,
 * return flag and amount, is wrapped in an Info record carrying _id, uuid and an integer status.
 * The perform step refers to the enrollment by uuid alone.
 */
namespace GarviDex.Models.Promo
{
    /// <summary>
    /// Создание документа начисления бонусов
    /// </summary>
    public class PromoBonusCreateEnrollment
    {
        public long card_id { get; set; }
        public long promo_id { get; set; }
        public string document_uuid { get; set; }
        public bool is_return { get; set; }
        public decimal amount { get; set; }
    }

    /// <summary>
    /// Начисление бонусов
    /// </summary>
    public class PromoBonusCreateEnrollmentInfo
    {
        public PromoBonusCreateEnrollment create_enrollment { get; set; }
        public string _id { get; set; }
        public string uuid { get; set; }
        public int status { get; set; }
    }

    /// <summary>
    /// Проводим начисление бонусов
    /// </summary>
    public class PromoBonusPerformEnrollment
    {
        public string uuid { get; set; }
    }
    /// <summary>
    /// Adds an _id beside the inherited uuid.
    /// </summary>
    public class PromoBonusPerformEnrollmentInfo : PromoBonusPerformEnrollment
    {
        public string _id { get; set; }
    }
}
