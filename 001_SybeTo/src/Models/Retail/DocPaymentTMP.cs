namespace SybeTo.Models.Retail
{
    /// <summary>
    /// A temporary payment row of a sale. Storno and change payments point at other rows by uuid
    /// through storno_uuid and change_uuid.
    /// </summary>
    public class DocPaymentTMP
    {
        public string uuid { get; set; } // uuid платежа
        public string storno_uuid { get; set; } // uuid сторнируемого платежа
        public string document_uuid { get; set; } // uuid документа продажи
        /// <summary>
        /// A short, so the display position is capped at 32767.
        /// </summary>
        public short order { get; set; } // Порядок вывода на экран
        public PaymentType type { get; set; } // Тип платежа
        public decimal value { get; set; } // Сумма
        [Newtonsoft.Json.JsonIgnore]
        public decimal total_amount => value; // Сумма (другое имя)
        public bool has_change { get; set; } // Указывает что была выдана сдача
        public bool has_storno { get; set; } // Указывает что был сторнирован
        public string change_uuid { get; set; } // uuid платежа сдачи

    }
}
