/*
 * Plain data classes for receipts, refunds, payment-system payments and a generic response, with
 * no logic beyond a few default values. A Receipt holds its positions, payments and custom
 * name/value pairs as arrays. ReceiptRefund extends it with RefundInfo, which carries a receipt's
 * terminal, number, time and fiscal sign. The two Validate wrappers pair either receipt type with
 * an ignore_payments flag. The payment-system classes reuse PaymentSystemsEnum, but only
 * VCRPaymentSystemPaymentSystemId attaches a string-enum converter to it.
 */
using System;
using SybeTo.Models.PaymentSystems;

namespace SybeTo.Models.VCR
{
    public class Receipt
    {
        public string code { get; set; }
        public string pos_id { get; set; }
        public string session_code { get; set; }
        public string cashier_name { get; set; }
        public string seller_name { get; set; }
        /// <summary>
        /// No constructor creates these arrays, so positions, payments and custom_variables stay
        /// null until assigned, and code reading them must handle null.
        /// </summary>
        public ReceiptPosition[] positions { get; set; }
        public ReceiptPayment[] payments { get; set; }
        public ReceiptCustomVariables[] custom_variables { get; set; }
        public string terminal_slip { get; set; }
        public string phone { get; set; }
    }

    /// <summary>
    /// Inherits every Receipt property, so a refund is built and serialized with the same fields as
    /// a sale, plus refund_info.
    /// </summary>
    public class ReceiptRefund : Receipt
    {
        public RefundInfo refund_info { get; set; }
    }

    /// <summary>
    /// ReceiptValidate and ReceiptRefundValidate differ only in the receipt type they wrap.
    /// </summary>
    public class ReceiptValidate
    {
        public Receipt receipt { get; set; }
        public bool ignore_payments { get; set; }
    }

    public class ReceiptRefundValidate
    {
        public ReceiptRefund receipt { get; set; }
        public bool ignore_payments { get; set; }
    }

    public class ReceiptPosition
    {
        public string name { get; set; }
        public string barcode { get; set; }
        public string code { get; set; }
        public string unit_kkm_code { get; set; }
        public string articul { get; set; }
        public string unit_name { get; set; }
        public string size_name { get; set; }
        public string brand_name { get; set; }
        public string producer_name { get; set; }
        public string color_name { get; set; }
        public string country_name { get; set; }
        public string department_name { get; set; }
        public string group_name { get; set; }
        public string type_name { get; set; }
        public string label { get; set; }
        public string icps { get; set; }
        public string commission_inn { get; set; }
        public string package_code { get; set; }
        public long quantity { get; set; }
        public long amount { get; set; }
        public long discount { get; set; }
        public long vat_value { get; set; }

        /// <summary>
        /// These three strings start empty rather than null, so a position that never sets them
        /// still serializes them as empty strings; every other string property stays null.
        /// </summary>
        public ReceiptPosition()
        {
            label = "";
            icps = "";
            commission_inn = "";
        }
    }

    public class ReceiptPayment
    {
        public ReceiptPaymentType type { get; set; }
        public string name { get; set; }
        public long value { get; set; }
        public string payment_id { get; set; }
    }

    public class ReceiptCustomVariables
    {
        public string name { get; set; }
        public string value { get; set; }
    }

    public class VCRPaymentSystemPaymentAdd
    {
        public PaymentSystemsEnum payment_system_id { get; set; }
        public long amount { get; set; }
        public string token { get; set; }
        public string description { get; set; }

        /// <summary>
        /// description defaults to an empty string, so it is not null when a caller sets only the
        /// system, amount and token.
        /// </summary>
        public VCRPaymentSystemPaymentAdd()
        {
            description = "";
        }
    }

    public class VCRPaymentSystemPayment
    {
        public string id { get; set; }
        public string datetime { get; set; }
        /// <summary>
        /// Unlike VCRPaymentSystemPaymentAdd, the system id and status here are plain int, so they
        /// are kept as numbers and not mapped onto PaymentSystemsEnum.
        /// </summary>
        public int payment_system_id { get; set; }
        public string payment_id { get; set; }
        public int status { get; set; }
        public long amount { get; set; }
        public string receipt_id { get; set; }
        public string phone { get; set; }
    }

    public class VCRPaymentSystemPaymentId
    {
        public string payment_id { get; set; }
    }

    public class VCRPaymentSystemPaymentSystemId
    {
        /// <summary>
        /// With StringEnumConverter, payment_system_id is written as the enum member's name instead
        /// of its number and is read back from that name; the same enum in
        /// VCRPaymentSystemPaymentAdd has no such attribute.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PaymentSystemsEnum payment_system_id { get; set; }
    }

    public class BaseResponseModel
    {
        /// <summary>
        /// id starts at 1 and result at null, while ok stays false and jsonrpc null until set.
        /// </summary>
        public long id { get; set; } = 1;
        public bool ok { get; set; }
        public object result { get; set; } = null;
        public string jsonrpc { get; set; }
    }

    public class ReceiptInfoGet
    {
        public string Id { get; set; }

        /// <summary>
        /// Номер чека
        /// </summary>
        public string ReceiptNo { get; set; }
    }

    public class RefundInfo
    {
        /// <summary>
        /// Регистрационный номер
        /// </summary>
        public string TerminalID { get; set; }

        /// <summary>
        /// Номер чека
        /// </summary>
        public string ReceiptNo { get; set; }

        /// <summary>
        /// Дата и время пробития чека
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// ФП чека
        /// </summary>
        public string FiscalSign { get; set; }

        /// <summary>
        /// Адрес получения информации о чеках
        /// </summary>
        public string QRCodeURL { get; set; }
    }

    /// <summary>
    /// Repeats the five RefundInfo properties under the same names and adds id and amount, but the
    /// two classes share no base, so a change to one is not carried to the other.
    /// </summary>
    public class ReceiptInfo
    {
        /// <summary>
        /// Id в таблице чеков
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// Сумма чека
        /// </summary>
        public long amount { get; set; }

        /// <summary>
        /// Регистрационный номер
        /// </summary>
        public string TerminalID { get; set; }

        /// <summary>
        /// Номер чека
        /// </summary>
        public string ReceiptNo { get; set; }

        /// <summary>
        /// Дата и время пробития чека
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// ФП чека
        /// </summary>
        public string FiscalSign { get; set; }

        /// <summary>
        /// Адрес получения информации о чеках
        /// </summary>
        public string QRCodeURL { get; set; }
    }

    public class VCROverflowInfo
    {
        /// <summary>
        /// Both counters are long and start at zero, since the class sets no defaults.
        /// </summary>
        public long AvaialableZReportCount { get; set; }

        public long AvaialableUnsendReceiptCount { get; set; }
    }
}
